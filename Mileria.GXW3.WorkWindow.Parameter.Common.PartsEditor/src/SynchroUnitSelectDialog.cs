/*
 * Shows the I/O layout as a tree grid: one row per base, one row per slot, and a last-column combo
 * that marks each mounted unit as synchronized or not. GetSynchroParamData unpacks five 16-bit
 * entity words into m_synchroEditList, which holds 80 flags, true meaning synchronized. The form's
 * Load handler builds the grid from the base and slot lists handed in by SetIoAssignmentInfo and
 * then styles each row from those flags. Every edit, Delete, cut, paste, undo or redo first
 * couples a control CPU with its units through ChangeEditMasterCpuUnit, then rebuilds the flag
 * list from the grid with SynchroUnitListChange. Initialize must run before the form loads,
 * because loading reads the flag list and m_iParameterData. On OK, CheckSynchroSettingError
 * validates the settings, and ApplyEditValue later packs the flags back into the entity words.
 */
using System;
using System.Collections.Generic;     
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Drawing.Printing;

using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Entity.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class SynchroUnitSelectDialog : Form
    {
        // 今回決め打ちなので、ここで。
        private const uint NID_Synchro_Slot0to15 = 12106;
        /// <summary>
        /// The slot loops run from NID_Synchro_Slot0to15 to this node inclusive, which is five
        /// words; at 16 flags each that gives the 80 entries of ListMax.
        /// </summary>
        private const uint NID_Synchro_Slot64 = 12110;
        /// <summary>
        /// Node written by SetEntityMasterData with the chosen synchronization master list.
        /// </summary>
        private const uint NID_Synchro_MasterInfoList = 12201;
        /// <summary>
        /// Boolean node read by GetEntityUnitData into NetworkUnit.
        /// </summary>
        private const uint NID_Network_UnitSetting  = 12300;
        /// <summary>
        /// Boolean node read by GetEntityUnitData into InputUnit.
        /// </summary>
        private const uint NID_Input_UnitSetting    = 12301;

        /// <summary>
        /// Set by GetSynchroParamData; ApplyEditValue passes it to every
        /// EntityAccessor.OperateElement call.
        /// </summary>
        private ulong m_synchrollElementID;                       // エンティティID
        /// <summary>
        /// Length that SynchroUnitListChange, SynchroUnitListDefault and SynchroUnitListClear pad
        /// the flag list to; it equals 5 words × 16 bits, which is how many flags
        /// RegistSynchroEditList and ApplyEditValue write back.
        /// </summary>
        private const int ListMax = 80;                             // ユニット表示最大数
        /// <summary>
        /// InitializeGrid stops numbering slot rows when its counter reaches 64, and IsDefaultValue
        /// and IsUnitSettings stop at index 64. CreateComboBox only breaks once the index is above
        /// 64.
        /// </summary>
        private const int ListViewMax = 64;                         // ユニット表示リスト数
        /// <summary>
        /// Highest character index in the 16-character bit string. Reading runs from here down to
        /// 0, so the least significant bit becomes the first list entry of each word.
        /// </summary>
        private const int Bit0 = 15;                                // ビットパターン格納開始位置
        private const int BitF = 0;                                 // ビットパターン格納終了位置
        /// <summary>
        /// Pad width of the binary string and the step between words in the flag list: word k
        /// covers entries k*16 to k*16+15.
        /// </summary>
        private const int SlotNum = 16;                             // 1Slotの格納数
        /// <summary>
        /// Unit kind of a control CPU, compared against dwUnitKind and against the hidden grid
        /// column 7.
        /// </summary>
        private const uint CPU = 9;                                 // ユニット種別：CPU

        /// <summary>
        /// True only when InitializeGrid had no base information and built a placeholder base; slot
        /// labels then read "n(*-m)" instead of "n(base-m)".
        /// </summary>
        private bool m_baseFlag;                                    // ベース枚数コントロール
        /// <summary>
        /// Written by IsMasterLocal: true when any network unit has station kind 0 or 1.
        /// </summary>
        private bool m_networkFlag;                                 // ネットワークユニット判定フラグ
        /// <summary>
        /// Written by IsMasterLocal: stays true only if every slot entry has the CPU unit kind.
        /// </summary>
        private bool m_OnlyCPUFlag;                                 // CPUのみ装着判定フラグ
        /// <summary>
        /// Set by buttonOK_Click when the check fails; the FormClosing handler then cancels the
        /// close so the dialog stays open.
        /// </summary>
        private bool m_errorFlag;                                   // 同期化ユニット設定エラーフラグ

        private const int GRID_READ_ONLY_COLUMN_NO = 4;             // GridViewのReadOnly Column 番号
        /// <summary>
        /// Filled from the own CPU's dwCpuNo while InitializeGrid builds rows. The error checks
        /// only count local units when it is 1, and the station label compares it with dwMasterCpu
        /// + 1.
        /// </summary>
        private uint m_ownCpuNo;                                    // 自CPU設定

        /// <summary>
        /// Child element name that GetSynchroParamData passes to ConnectEntity together with the
        /// element ID.
        /// </summary>
        private string m_synchroChildElement;                       // 子エンティティ　SynchroSettings
        /// <summary>
        /// Station kind for a local station, used when deciding grey-outs, master data and errors.
        /// </summary>
        private const uint STATION_KIND_LOCAL = 1;                  // 局種別定義(ローカル局)

        /// <summary>
        /// Root name used to find the project element in GetProgramSettingList and
        /// GetNetworkUnitSettingMode.
        /// </summary>
        private const string Entity_Root_Project = "Project";
        /// <summary>
        /// GetNetworkUnitSettingMode accepts a unit info element only if its name is one of these
        /// four strings.
        /// </summary>
        private const string Element_Network_Unit_Parameter =               "UnitParameter";        // MELSECNETユニットパラメータ
        private const string Element_Network_Unit_ParameterFld =            "UnitParameter_Fld";    // MELSECNETユニットパラメータ（フィールドネットワーク）
        private const string Element_Network_Unit_Parameter_Port2_Fld =     "UnitParameter_Port2_Fld";// （フィールドネットワーク）マルチプルCPUポート2）
        private const string Element_Network_Unit_Parameter_Motion =        "UnitParameter_Motion"; // MELSECNETモーションユニットパラメータ

        /// <summary>
        /// CreateComboBox greys out units whose series code is 0, 1 or 2; codes 3 and 7 pass that
        /// test.
        /// </summary>
        private const uint PARAM_SLOT_A_SERIES = 0u;           // 制御CPUパラメータ：ユニット設定.装着したPC種のシリーズ => AnA/AnUCPU
        private const uint PARAM_SLOT_QnA_SERIES = 1u;         // 制御CPUパラメータ：ユニット設定.装着したPC種のシリーズ => QnACPU
        private const uint PARAM_SLOT_Qn_SERIES = 2u;          // 制御CPUパラメータ：ユニット設定.装着したPC種のシリーズ => QルーチンCPU
        private const uint PARAM_SLOT_R_SERIES = 3u;           // 制御CPUパラメータ：ユニット設定.装着したPC種のシリーズ => RCPU
        private const uint PARAM_SLOT_UNKNOWN_SERIES = 7u;     // 制御CPUパラメータ：ユニット設定.装着したPC種のシリーズ => CPU未定義

        /// <summary>
        /// Row 0 is the header and row 1 the first base row, so row 2 is the first slot row, the
        /// CPU slot of the main base.
        /// </summary>
        private const int FIRST_CPU_SLOT_ROW = 2;// 初期CPU装着スロットNo

        /// <summary>
        /// Set by each check as an offset; the Check and OK handlers select row m_errCell + 1 in
        /// column 10, the synchronization column.
        /// </summary>
        private int m_errCell;                                      // エラー発生位置
        /// <summary>
        /// Cell text for "synchronized". SynchroUnitListChange turns a cell into true only when its
        /// text equals this string exactly.
        /// </summary>
        private string m_selected;                                  // 「同期する」表示文字列
        /// <summary>
        /// Cell text for "not synchronized"; Delete and cut write it into non-CPU cells.
        /// </summary>
        private string m_notSelected;                               // 「同期しない」表示文字列
        /// <summary>
        /// Combo item list shared by the four Combo styles.
        /// </summary>
        private string m_comboStyle;                                // コンボボックスのリスト
        /// <summary>
        /// Cleared by Initialize and refilled by the selection handler before it is shown in
        /// GuidanceView.
        /// </summary>
        private string m_szGuidance;                                // ガイダンス文

        /// <summary>
        /// One flag per slot entry, true meaning synchronized; it is stored inverted in the entity
        /// words, where a set bit means not synchronized. Index i lines up with
        /// m_stSlotInfoList[i].
        /// </summary>
        private List<bool> m_synchroEditList;                       // 画面のエディット管理クラス
        private List<bool> m_notSynchroEditList;                    // 画面のエディット管理クラス
        /// <summary>
        /// Copy taken after the first styling; FormClosing compares against it to detect changes
        /// and restores it when the user discards them.
        /// </summary>
        private List<bool> m_dispInitEditList;                      // 画面を初期表示したときの画面のエディット管理クラス

        /// <summary>
        /// Same order as the grid's slot rows and as m_synchroEditList, so one index addresses all
        /// three.
        /// </summary>
        private List<ST_PARAM_SLOTINFO> m_stSlotInfoList;           // 装着ユニット情報
        private List<ST_PARAM_BASEINFO> m_stBaseInfoList;           // ベース情報（ベース枚数、ベースNo、各ベースのスロット数）

        /// <summary>
        /// Connected in GetSynchroParamData; the unit, master and slot word reads and writes all go
        /// through it, with 0 meaning success.
        /// </summary>
        private EntityAccessor m_entityAccessor;                    // データアクセスクラス
        /// <summary>
        /// Obtained from ServiceProvider in Initialize; classifies units by name, for example as
        /// network, TSN, input, motion or not synchronizable.
        /// </summary>
        private IParameterData m_iParameterData;                    // ユニットデータ(CSV格納データ)

        /// <summary>
        /// Holds OperationData records pushed by SetUndoInfoData; Undo and Redo hand one back for
        /// RestoreEditOperation.
        /// </summary>
        protected UndoRedoController m_UndoInfoCtrl;                // Undo/Redo管理
        /// <summary>
        /// Its wGroupID is stamped on every OperationData this dialog creates.
        /// </summary>
        public ST_PARAMETER_GROUP m_stActiveGroup;                  // 編集中のパラメータグループ
        /// <summary>
        /// Cell text captured in BeforeEdit so AfterEdit can record the before and after pair for
        /// undo.
        /// </summary>
        private string m_beforeUpdString;                           // 編集前のセル文字列
        /// <summary>
        /// Receives the change notifications registered in Initialize.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;            // イベント通知

        // 変更有無
        private bool Modified { get; set; }
        // シンプルモーションユニットの同期化有無
        private bool SimpleMotionUnit { get; set; }
        // ネットワークユニットの同期化有無
        private bool NetworkUnit { get; set; }
        // 入力ユニットの同期化有無
        private bool InputUnit { get; set; }
        // 同期化対象外の制御CPU有無
        private bool SynchroCPU { get; set; }
        // モーションユニットの同期化有無
        private bool MotionUnit { get; set; }

        // I/O割付情報（装着ユニット情報、ベース情報）の設定
        public void SetIoAssignmentInfo(ref List<ST_PARAM_SLOTINFO> stSlotInfoList, ref List<ST_PARAM_BASEINFO> stBaseInfoList)
        {
            // List<T> is a reference type, so the dialog shares the caller's lists rather than
            // copies; InitializeGrid may append a placeholder base to the base list.
            m_stSlotInfoList = stSlotInfoList; // 装着ユニット情報
            m_stBaseInfoList = stBaseInfoList; // ベース情報
        }

        // 印刷ドキュメント取得（本画面は印刷対象外）
        public virtual PrintDocument GetPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // Returning null tells the caller there is nothing to print for this dialog.
            return null;
        }

        // 画面表示の初期化
        protected void Form_Load_Initialize()
        {
            // Centers on the owner before the grid is built.
            CenterToParent();
            // The grid rows must exist before CreateComboBox can style them. InitializeGrid also
            // adds a placeholder base when the list is empty, which CreateComboBox relies on when
            // it reads element 0.
            if (false == InitializeGrid())
            {
                return;
            }
            // Maps the flags loaded by Initialize onto the rows' styles and texts.
            CreateComboBox(ref m_synchroEditList);
            // 初期表示時の設定を保持する
            m_dispInitEditList = new List<bool>(m_synchroEditList);
        }

        // コンストラクタ
        public SynchroUnitSelectDialog(EventTransfer EventTransferInstance)
        {
            // Stored first because Initialize registers its notifications through this instance.
            m_EventTransferInstance = EventTransferInstance;
            // Fixed single border; together with the disabled maximize and minimize boxes, this
            // keeps the layout at its designed size.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            // Creates mainGrid and the menu items, so it must run before any style, header text or
            // shortcut is touched below.
            InitializeComponent();
            // Adjusts the grid's edit options through C1FlexGridEx.
            C1FlexGridEx.UpdateEditOptions(mainGrid);

            // Empty lists let InitializeGrid run even if SetIoAssignmentInfo is never called; an
            // empty base list produces the placeholder base with 65 slot rows.
            m_stBaseInfoList = new List<ST_PARAM_BASEINFO>();
            m_stSlotInfoList = new List<ST_PARAM_SLOTINFO>();
            // 0 until InitializeGrid meets the own CPU's row.
            m_ownCpuNo = 0;

            // Adds the Base and Slot styles used for tree rows.
            CreateRowStyle();
            // Loads the two combo strings and adds the Combo1–Combo4 and None styles; everything
            // that compares cell text or background colour depends on these.
            CreateComboBoxSettings();

            // Modified becomes true only when OK closes with a changed list or when a default or
            // clear rebuild changes it.
            Modified = false;
            SimpleMotionUnit = false;
            NetworkUnit = false;
            InputUnit = false;
            SynchroCPU = false;
            MotionUnit = false;
            // The flags below are recomputed later by InitializeGrid and IsMasterLocal.
            m_baseFlag = false;
            m_networkFlag = false;
            // Starts true because IsMasterLocal only ever lowers it.
            m_OnlyCPUFlag = true;

            // Fresh undo history for each dialog instance.
            m_UndoInfoCtrl = new UndoRedoController();
            // Adds the Title style and sets the form, button, header and menu texts from the
            // string table.
            ChangeCulture();
            // Ctrl+C, V, X, Z and Y are attached to the menu items.
            SetShortCut();
        }

        #region 同期化対象ユニット設定画面（SynchroUnitSelectDialog.cs）

        // onLoad処理
        private void SynchroUnitSelectDialogForm_Load(object sender, System.EventArgs e)
        {
            // Builds and styles the grid from data that Initialize must already have loaded.
            Form_Load_Initialize();

            // 初期選択位置をCPU装着スロット行の最終列に設定する。
            mainGrid.Select(FIRST_CPU_SLOT_ROW, mainGrid.Cols.Count - 1);
            
            // 起動時のガイダンス表示
            this.GuidanceView.Text = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_01_GUIDE_BEGIN);           // OPEN時、ガイダンス文をセット

            // ContextMenuを置き換える。
            mainGrid.ContextMenu = new ContextMenu();
        }

        /// <summary>
        /// Key is true when the master setting kind is anything but 1, meaning the slot number
        /// applies; Value is that slot number. It is filled by GetEntitySynchroMasterSlotInfo and
        /// kept current by the two notification handlers.
        /// </summary>
        private KeyValuePair<bool, uint> m_SynchroMasterSlotInfo = new KeyValuePair<bool, uint>(false, 0);

        // データ格納処理
        public bool Initialize(ulong llElementID , string szChildElementName)
        {
            // Each step below returns false at once, so later steps run only after earlier ones
            // succeed.
            bool ret = false;

            // ガイダンスメッセージクリア
            m_szGuidance = string.Empty;

            // 同期化対象ユニットのデータ格納
            ret = GetSynchroParamData(llElementID , szChildElementName);
            // GetSynchroParamData connects m_entityAccessor, which the next two reads need.
            if (false == ret)
                return false;
            // 操作ユニットのデータ格納
            ret = GetEntityUnitData();
            // Reads the network and input unit flags through the accessor connected above.
            if (false == ret)
                return false;
            // 同期化マスタ情報取得
            ret = GetEntitySynchroMasterSlotInfo();
            // Seeds m_SynchroMasterSlotInfo before the notifications begin updating it.
            if (false == ret)
                return false;
            // パラメータデータ取得
            new ServiceProvider().ProvideService(out m_iParameterData);
            // A missing service ends Initialize; the rest of the dialog calls m_iParameterData
            // without null checks.
            if (null == m_iParameterData)
                return false;
            // Gives the parameter data the CPU info of the open element.
            m_iParameterData.Initialize(EntityAccessor.GetOpenCpuInfo(llElementID, ""));// 開いているCPUのタイプを取得

            // After registration, changes to the master setting kind made elsewhere update the Key
            // of m_SynchroMasterSlotInfo while the dialog is open.
            m_EventTransferInstance.SetNotify(llElementID,
                                        NID.Synchro_Master_Setting_Kind,
                                        new EventFuncParamArgs(this.UpdatedSynchroMasterSettingKind));
            // Keeps the Value of m_SynchroMasterSlotInfo in step with the master slot number.
            m_EventTransferInstance.SetNotify(llElementID,
                                        NID.Synchro_Master_Setting_SlotNo,
                                        new EventFuncParamArgs(this.UpdatedSynchroMasterSettingSlotNo));

            // Only reached when every step above succeeded, so this is true.
            return ret;
        }

        // クローズ時処理
        private void SynchroUnitSelectDialogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The OK button's DialogResult is OK, so this branch handles closes started by OK;
            // every other close, including Esc through CancelButton, takes the else branch.
            if (DialogResult.OK == this.DialogResult)
            {
                // buttonOK_Click sets this flag when CheckSynchroSettingError fails; cancelling
                // keeps the user's edits on screen.
                if (m_errorFlag)
                {
                    e.Cancel = true;
                    return;
                }
                // Compares the flags with the snapshot taken at load, so an edit followed by its
                // undo counts as unchanged.
                if (false == isEqualListValue(m_dispInitEditList, m_synchroEditList))
                {
                    Modified = true;
                }
            }
            else
            {
                // 変更有りの時に確認メッセージ表示
                using (new SynchroUnitSelectControl(m_EventTransferInstance))
                {
                    // The confirmation is only asked when the flags differ from the load snapshot.
                    if (false == isEqualListValue(m_dispInitEditList, m_synchroEditList))
                    {
                        // Caption text for the Information message box.
                        string caption = StringResource.Instance.GetString(GXW3StringID.MSG_COMMON_CAPTION_INFO);   // 情報 "Information"
                        // Yes/No with No as the default button, so pressing Enter keeps the dialog
                        // open.
                        DialogResult dr = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_15_CANCEL_CONFIRMATION),
                                                          caption,
                                                          MessageBoxButtons.YesNo,
                                                          MessageBoxIcon.Warning,
                                                          MessageBoxDefaultButton.Button2);
                        // No cancels the close; Yes falls through and restores the load snapshot
                        // into m_synchroEditList.
                        if (System.Windows.Forms.DialogResult.No == dr)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            // 画面で変更していた内容を破棄し、元に戻す。
                            m_synchroEditList = new List<bool>(m_dispInitEditList);
                        }
                    }
                }
            }
            // Removes the selection handler that InitializeGrid attached; delegates compare by
            // target and method, so the new instance matches it.
            mainGrid.AfterSelChange -= new C1.Win.C1FlexGrid.RangeEventHandler(SynchroUnitSelectDialogForm_MouseClick); //ガイダンス表示
        }

        // 編集開始前処理
        private void mainGrid_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // ヘッダー行は編集不可
            if (0 == e.Row)
            {
                // Row 0 is the header.
                e.Cancel = true;
                return;
            }
            // 最終列以外、およびベース行は編集不可
            if ((mainGrid.Cols.Count - 1 != e.Col) || (0 == mainGrid.Rows[e.Row].Node.Level))
            {
                // Only the last column of slot rows, which are node level 1, can be edited; base
                // rows are level 0.
                e.Cancel = true;
                return;
            }
            // 背景が白のセルのみ編集可
            if (Color.White == mainGrid.GetCellStyle(e.Row, e.Col).BackColor)
            {
                // The Combo1–Combo4 styles have a white background while None is light grey, so
                // this test admits only combo cells. The old text is kept for the undo record.
                m_beforeUpdString = mainGrid.GetData(e.Row, e.Col).ToString();
                // Makes sure the base row holding this slot is expanded while editing.
                ExpandParentItem(e.Row);
                return;
            }
            // Any other background, such as greyed-out or base style, blocks editing.
            e.Cancel = true;
        }

        // 編集終了後処理
        private void mainGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Couples the CPU and its units before the list is rebuilt. The undo record below
            // holds only the cell the user edited, not the cells changed by the coupling.
            ChangeEditMasterCpuUnit(e.Row);
            SynchroUnitListChange();

            // Text after the combo choice; together with m_beforeUpdString it forms the undo
            // entry.
            string szAfterString = mainGrid.GetData(e.Row, e.Col).ToString();
            OperationData operationData = new OperationData();
            operationData.EditorControl = this;
            operationData.EditGroup = m_stActiveGroup.wGroupID;
            operationData.Add(GetEdittingData(e.Col, e.Row, m_beforeUpdString, szAfterString));
            // Empty records are not stored; this one always has one entry.
            SetUndoInfoData(operationData);
        }

        // 選択変更時のガイダンス表示
        private void SynchroUnitSelectDialogForm_MouseClick(object sender, System.EventArgs e)
        {
            // RowSel is 0 when the header is selected, and the guidance text is then left alone.
            int selectRow = mainGrid.RowSel;
            if (0 < selectRow)
            {
                // The main base row is recognised by its column 0 text, which InitializeGrid set
                // from the same string.
                string szMainBase = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_08_MAINBASE);
                // A level 0 row is a base row; only the one labelled as the main base gets its own
                // guidance.
                if ((0 == mainGrid.Rows[selectRow].Node.Level) && (szMainBase == mainGrid[selectRow, 0].ToString()))
                {
                    // 基本ベース行
                    m_szGuidance = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_02_GUIDE_MAINBASE);
                }
                else if (0 == mainGrid.Rows[selectRow].Node.Level)
                {
                    // 基本ベース以外のベース行
                    m_szGuidance = "";
                }
                else
                {
                    // スロット行
                    m_szGuidance = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_01_GUIDE_BEGIN);
                }
                // Shows the text chosen above, which is empty for other base rows.
                GuidanceView.Text = m_szGuidance;
            }
        }

        // 右クリックでコンテキストメニュー表示
        private void mainGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu; the grid's own context menu was replaced by an
            // empty one at load.
            if (MouseButtons.Right == e.Button)
            {
                // Grid coordinates are turned into screen coordinates, which ShowContextMenu
                // expects.
                Point screenPoint = mainGrid.PointToScreen(new Point(e.X, e.Y));
                // ShowContextMenu decides whether the menu opens to the right or to the left.
                ShowContextMenu(screenPoint);
            }
        }

        // キー操作
        private void mainGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // アプリケーションキーでコンテキストメニュー表示
            if (Keys.Apps == e.KeyCode)
            {
                // The Apps key opens the menu under the top-left cell of the selection instead of
                // at the mouse.
                Rectangle cellRect = mainGrid.GetCellRect(mainGrid.Selection.r1, mainGrid.Selection.c1);
                // RectangleToScreen gives screen coordinates; the menu is placed at its
                // left-bottom corner.
                Rectangle screenRect = mainGrid.RectangleToScreen(cellRect);
                // Same placement rules as a right click.
                ShowContextMenu(new Point(screenRect.Left, screenRect.Bottom));
            }

            // Deleteキーで初期値に戻す
            if (Keys.Delete == e.KeyCode)
            {
                // Delete acts on the cursor cell only, not on the whole selection.
                int col = mainGrid.Col;
                int row = mainGrid.Row;
                // Cells without a style are left alone.
                if (null == mainGrid.GetCellStyle(row, col))
                {
                    return;
                }
                // Only the synchronization column is reset.
                if (mainGrid.Cols.Count - 1 != col)
                {
                    return;
                }
                // Greyed-out cells (the None style) keep their value.
                if (mainGrid.Styles["None"].BackColor.Name == mainGrid.GetCellStyle(row, col).BackColor.Name)
                {
                    return;
                }

                // A new undo record for this one-cell reset.
                OperationData operationData = new OperationData();
                operationData.EditorControl = this;
                operationData.EditGroup = m_stActiveGroup.wGroupID;

                // Text before the reset, for the undo entry.
                string szBefore = mainGrid.GetData(row, col).ToString();
                // Hidden column 7 holds the unit kind. The default is "synchronized" for a control
                // CPU and "not synchronized" for any other unit, which matches IsDefaultValue.
                if (CPU == Convert.ToUInt32(mainGrid[row, 7].ToString()))
                {
                    // 制御CPUは同期する
                    mainGrid.SetData(row, col, m_selected);
                    operationData.Add(GetEdittingData(col, row, szBefore, m_selected));
                }
                else
                {
                    // 制御CPU以外は同期しない
                    mainGrid.SetData(row, col, m_notSelected);
                    operationData.Add(GetEdittingData(col, row, szBefore, m_notSelected));
                }
                // Applies the CPU coupling for the reset row, then rebuilds the flags from the
                // grid.
                ChangeEditMasterCpuUnit(row);
                SynchroUnitListChange();
                // Registers the record holding the one cell change.
                SetUndoInfoData(operationData);
            }
        }

        // 親ノードを展開する
        private void ExpandParentItem(int iRow)
        {
            // Without a node on row 1 the tree has not been built, and Node.Expanded would have
            // nothing to act on.
            if (null == mainGrid.Rows[1].Node)
            {
                return;
            }
            // Expands every row from iRow up to row 1; that range includes the base row holding
            // iRow, so the edited slot stays visible.
            for (int row = iRow; row != 0; row--)
            {
                mainGrid.Rows[row].Node.Expanded = true;
            }
        }

        // チェックボタン
        private void buttonCheck_Click(object sender, System.EventArgs e)
        {
            // CheckSynchroSettingError shows its own message when it fails; here only the
            // selection moves to the row it reported.
            if (false == CheckSynchroSettingError(true))
            {
                // m_errCell + 1 gives the grid row; 10 is the last column of the 11-column grid.
                mainGrid.Select(m_errCell + 1, 10);
                return;
            }
            // Confirms that all checks passed.
            ShowMessage(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_CHECK_COMPLETE);
        }

        // OKボタン
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // Cleared on every OK press so an earlier failure does not block a later valid close.
            m_errorFlag = false;
            // Runs the same checks as the Check button, including the master slot check.
            if (false == CheckSynchroSettingError(true))
            {
                // Read by the FormClosing handler, which cancels the close that the OK
                // DialogResult starts.
                m_errorFlag = true;
                mainGrid.Select(m_errCell + 1, 10);
                return;
            }
            // Rebuilds the flags from the grid so what gets stored matches what is shown.
            SynchroUnitListChange();
            // Recomputes the unit-kind flags and SynchroCPU before the entity registration inside
            // SetUnitSettings.
            SetUnitSettings();
            // Close raises FormClosing; with m_errorFlag false it marks Modified when the list
            // differs from the load snapshot.
            this.Close();
            // History is cleared after closing; the dialog starts with an empty undo history next
            // time.
            m_UndoInfoCtrl.ClearAllData();
            mainGrid.Focus();
        }

        // キャンセルボタン
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Close raises FormClosing, which may ask to discard changes and can cancel.
            this.Close();
            m_UndoInfoCtrl.ClearAllData();
            mainGrid.Focus();
        }

        // リストの内容が一致するか
        private bool isEqualListValue(List<bool> beforeEditList, List<bool> EditList)
        {
            // Lists of different length never count as equal.
            if (beforeEditList.Count != EditList.Count)
            {
                return false;
            }
            // Compares element by element and stops at the first difference.
            for (int i = 0; i < beforeEditList.Count; i++)
            {
                if (beforeEditList[i] != EditList[i])
                {
                    return false;
                }
            }
            // Two empty lists count as equal.
            return true;
        }

        #endregion

        #region コンテキストメニュー

        /// <summary>
        /// Called each time the menu opens, so the Undo and Redo states follow the current history.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, System.EventArgs e)
        {
            // Enabled only while the controller holds something to undo.
            undoToolStripMenuItem.Enabled = CanUndo();
            redoToolStripMenuItem.Enabled = CanRedo();
            // Cut, copy and paste stay enabled; each one filters out non-editable cells itself.
            copyToolStripMenuItem.Enabled = true;
            cutToolStripMenuItem.Enabled = true;
            pasteToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Same path as Ctrl+Z.
        /// </summary>
        private void undoToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Undo();
        }

        /// <summary>
        /// Same path as Ctrl+Y.
        /// </summary>
        private void redoToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Redo();
        }

        /// <summary>
        /// Copies whatever range is selected; non-editable cells are skipped inside Copy.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Copy(mainGrid.Selection);
        }

        /// <summary>
        /// Copies first, then resets the editable cells to their defaults.
        /// </summary>
        private void cutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Cut(mainGrid.Selection);
        }

        /// <summary>
        /// Pastes starting at the top-left corner of the selection.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Paste(mainGrid.Selection);
        }

        /// <summary>
        /// Public so the menu and outside callers share one answer.
        /// </summary>
        public bool CanUndo()
        {
            // Delegates to the controller.
            return m_UndoInfoCtrl.CanUndo();
        }

        public void Undo()
        {
            // The controller fills operation through ref; it stays null when there is nothing to
            // undo.
            OperationData operation = null;
            // The returned record carries IsUndo, which tells RestoreEditOperation to use the
            // before text.
            m_UndoInfoCtrl.Undo(ref operation);
            // Writes the record back into the grid and re-syncs the flags.
            RestoreEditOperation(operation);
        }

        /// <summary>
        /// Public counterpart of CanUndo.
        /// </summary>
        public bool CanRedo()
        {
            // Delegates to the controller.
            return m_UndoInfoCtrl.CanRedo();
        }

        public void Redo()
        {
            // Same flow as Undo; the record's IsUndo selects the after text.
            OperationData operation = null;
            // Fills operation through ref.
            m_UndoInfoCtrl.Redo(ref operation);
            // Applies the redo to the grid.
            RestoreEditOperation(operation);
        }

        // Undo/Redoの内容を画面に反映する
        public void RestoreEditOperation(OperationData operation)
        {
            // Nothing to restore when the controller had no record.
            if (null == operation)
            {
                return;
            }

            // One flag decides the direction for every entry of the record.
            bool isUndo = operation.IsUndo;
            // Entries are applied in stored order.
            foreach (EdittingData edittingData in operation)
            {
                // Undo writes the before text back; redo writes the after text.
                if (isUndo)
                {
                    // Undo restores the text from before the edit.
                    mainGrid.SetData(edittingData.Row, edittingData.Col, edittingData.BeforeString);
                }
                else
                {
                    // Redo reapplies the text written by the edit.
                    mainGrid.SetData(edittingData.Row, edittingData.Col, edittingData.AfterString);
                }
                // Coupling is reapplied per row, so dependent CPU or unit cells follow the
                // restored value even though they were not recorded.
                ChangeEditMasterCpuUnit(edittingData.Row);
            }
            // Rebuilds the flags once after all rows are restored.
            SynchroUnitListChange();

            // 最後に編集したセルを選択
            if (0 < operation.Count)
            {
                // The last entry decides where the selection goes.
                EdittingData lastData = operation[operation.Count - 1];
                // Puts the cursor on that cell so the user sees what changed.
                mainGrid.Select(lastData.Row, lastData.Col);
                // Returns focus to the grid after the menu closed.
                mainGrid.Focus();
            }
        }

        // Undo情報の登録
        private void SetUndoInfoData(OperationData operationData)
        {
            // Empty records are dropped so an undo step never does nothing; a cut or paste that
            // touched no editable cell leaves the history unchanged.
            if (0 < operationData.Count)
            {
                // The controller stores the record for later Undo and Redo.
                m_UndoInfoCtrl.AddOperationData(operationData);
            }
        }

        // 編集情報の作成
        private EdittingData GetEdittingData(int col, int row, string currentValue, string afterValue)
        {
            // Note the argument order, column then row, used by every caller.
            EdittingData edittingData = new EdittingData();
            edittingData.Col = col;
            edittingData.Row = row;
            edittingData.BeforeString = currentValue;
            edittingData.AfterString = afterValue;
            // The returned entry carries the cell position with its before and after text.
            return edittingData;
        }

        // コピー
        private void Copy(C1.Win.C1FlexGrid.CellRange cellRange)
        {
            // Builds text with a tab between columns and a carriage return after each row.
            string szCopyData = "";
            // Walks the selected rows from top to bottom.
            for (int row = cellRange.r1; row <= cellRange.r2; row++)
            {
                // Walks the selected columns from left to right.
                for (int col = cellRange.c1; col <= cellRange.c2; col++)
                {
                    // 編集可能セル以外は対象外
                    if ((mainGrid.Cols.Count - 1 != col) || (0 == row) || (0 == mainGrid.Rows[row].Node.Level) || (Color.White != mainGrid.GetCellStyle(row, col).BackColor))
                    {
                        // The first non-editable cell ends that row's column loop, so any later
                        // columns of the row are not copied. Editable means last column, a slot
                        // row and a white background.
                        break;
                    }
                    // Empty cells add nothing but still get their separator.
                    if (null != mainGrid.GetData(row, col))
                    {
                        // Appends the cell text.
                        szCopyData += mainGrid.GetData(row, col).ToString();
                    }
                    // No tab after the last selected column.
                    if (col < cellRange.c2)
                    {
                        // Tab separates columns.
                        szCopyData += "\t";
                    }
                }
                // Every row, including the last, ends with a carriage return.
                if (row <= cellRange.r2)
                {
                    // Row separator.
                    szCopyData += "\r";
                }
            }

            // Any exception thrown while setting the clipboard is swallowed.
            try
            {
                // Empty text is not put on the clipboard.
                if (!string.IsNullOrEmpty(szCopyData))
                {
                    // Hands the text to ClipBoard.
                    ClipBoard.SetDataObject(szCopyData);
                }
            }
            catch
            {
            }
        }

        // 切り取り
        public void Cut(C1.Win.C1FlexGrid.CellRange cellRange)
        {
            // One record collects every cell changed by this cut.
            OperationData operationData = new OperationData();
            operationData.EditorControl = this;
            // Stamped with the active group, like every other record.
            operationData.EditGroup = m_stActiveGroup.wGroupID;

            // Copies the current grid selection before the reset below.
            Copy(mainGrid.Selection);

            // Walks the selected rows.
            for (int row = cellRange.r1; row <= cellRange.r2; row++)
            {
                // Walks the selected columns.
                for (int col = cellRange.c1; col <= cellRange.c2; col++)
                {
                    // 編集可能セル以外は対象外
                    if ((mainGrid.Cols.Count - 1 != col) || (0 == row) || (0 == mainGrid.Rows[row].Node.Level) || (Color.White != mainGrid.GetCellStyle(row, col).BackColor))
                    {
                        // Same editability filter as Copy: a non-editable cell ends that row.
                        break;
                    }
                    // Text before the reset.
                    string szBefore = mainGrid.GetData(row, col).ToString();
                    // Cutting resets to defaults, not to empty: a control CPU becomes
                    // "synchronized", any other unit "not synchronized".
                    if (CPU == Convert.ToUInt32(mainGrid[row, 7].ToString()))
                    {
                        // Resets a CPU row to synchronized.
                        mainGrid.SetData(row, col, m_selected);
                        // Records the change.
                        operationData.Add(GetEdittingData(col, row, szBefore, m_selected));
                    }
                    else
                    {
                        // Resets a unit row to not synchronized.
                        mainGrid.SetData(row, col, m_notSelected);
                        // Records the change.
                        operationData.Add(GetEdittingData(col, row, szBefore, m_notSelected));
                    }
                    // Applies the CPU coupling per row as each cell changes.
                    ChangeEditMasterCpuUnit(row);
                }
            }
            // Rebuilds the flags once after all cells are reset.
            SynchroUnitListChange();
            // Stored only if at least one cell changed.
            SetUndoInfoData(operationData);
        }

        // 貼り付け
        private void Paste(C1.Win.C1FlexGrid.CellRange cellRange)
        {
            // Filled below.
            IDataObject dataObject;
            try
            {
                // A failed clipboard read ends the paste quietly.
                dataObject = ClipBoard.GetDataObject();
            }
            catch
            {
                // Nothing to paste.
                return;
            }
            // Only Unicode text is accepted.
            if (!dataObject.GetDataPresent(DataFormats.UnicodeText))
            {
                // Other formats are ignored.
                return;
            }

            // One record for all pasted cells.
            OperationData operationData = new OperationData();
            operationData.EditorControl = this;
            operationData.EditGroup = m_stActiveGroup.wGroupID;

            // Clipboard text in the tab/carriage-return form that Copy produces.
            string szPasteText = (string)dataObject.GetData(DataFormats.UnicodeText);
            // Filled by CalcPasteRange below.
            List<PasteData> pasteDataList = new List<PasteData>();
            // Point X carries the column and Y the row.
            Point startPoint = new Point(cellRange.c1, cellRange.r1);
            // Bottom-right corner of the selection.
            Point endPoint = new Point(cellRange.c2, cellRange.r2);
            // CommonFunction.CalcPasteRange fills pasteDataList from the text and the two
            // selection corners.
            CommonFunction.CalcPasteRange(szPasteText, startPoint, endPoint, ref pasteDataList);

            // Processes each entry in the order given.
            for (int i = 0; i < pasteDataList.Count; i++)
            {
                // Current entry.
                PasteData pasteData = pasteDataList[i];
                // Entries are placed relative to the first one. For example, entries at rows 5 and
                // 6 with the selection starting at row 3 go to rows 3 and 4.
                int col = cellRange.c1 + (pasteData.Col - pasteDataList[0].Col);
                // Same offset rule for rows.
                int row = cellRange.r1 + (pasteData.Row - pasteDataList[0].Row);

                // Bounds are tested on the entry's own row and column, and the cursor column must
                // be above 4. Column 10 of the target row must already hold data and a style.
                if ((pasteData.Row < mainGrid.Rows.Count) && (pasteData.Col < mainGrid.Cols.Count) && (4 < mainGrid.Col)
                    && (null != mainGrid[row, 10]) && (null != mainGrid.GetCellStyle(row, 10)))
                {
                    // グレーアウトセル、ヘッダー直下のセル、同期化対象外ユニットには貼り付けない
                    if ((mainGrid.Styles["None"].BackColor.Name != mainGrid.GetCellStyle(row, 10).BackColor.Name)
                        && ((1 != row) || (10 != col))
                        && (false == m_iParameterData.IsNotSynchroUnit(mainGrid[row, 1].ToString()))
                        && ((m_selected == pasteData.PasteString) || (m_notSelected == pasteData.PasteString)))
                    {
                        // Writes the text and adds the undo entry.
                        SetDataParameterGrid(row, col, pasteData.PasteString, ref operationData);
                        // Applies the CPU coupling for the row.
                        ChangeEditMasterCpuUnit(row);
                    }
                }
            }
            // Rebuilds the flags after all pasted cells.
            SynchroUnitListChange();
            // Stored only if something was pasted.
            SetUndoInfoData(operationData);
        }

        // セルへの値設定と編集情報の登録
        private void SetDataParameterGrid(int iRow, int iCol, string szAfterData, ref OperationData operationData)
        {
            // Before text stays empty for a cell without data.
            string szBeforeData = "";
            if (null != mainGrid.GetData(iRow, iCol))
            {
                // Reads the current text.
                szBeforeData = mainGrid.GetData(iRow, iCol).ToString();
            }
            // Written through the indexer, so the combo's text is stored as it is.
            mainGrid[iRow, iCol] = szAfterData;
            // Records the change for undo.
            operationData.Add(GetEdittingData(iCol, iRow, szBeforeData, szAfterData));
        }

        #endregion

        #region 画面表示
        // -------------------------------
        // 初期化処理
        // -------------------------------

        // スタイルの初期化
        private void CreateRowStyle()
        {
            // Addメソッドで登録したスタイル名はかなりややこしいので、そのまま使う。
            mainGrid.Styles.Add("Base");
            // Base rows get the control colour, which is neither white nor light grey, so edit,
            // copy and cut all refuse them.
            mainGrid.Styles["Base"].BackColor = ColorDefine.BackColor_Control;           // 背景
            // Horizontal borders in the background colour.
            mainGrid.Styles["Base"].Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Horizontal;  // 罫線の方向
            // Border colour matches the background.
            mainGrid.Styles["Base"].Border.Color = ColorDefine.BackColor_Control;        // 罫線の色
            // Base names are bold.
            mainGrid.Styles["Base"].Font = new Font(Control.DefaultFont, FontStyle.Bold);

            // Slot rows share the background; the synchronization cell later gets its own Combo or
            // None style.
            mainGrid.Styles.Add("Slot");
            // Slot background colour.
            mainGrid.Styles["Slot"].BackColor = ColorDefine.BackColor_Control;           // 背景
            // Horizontal borders, as for base rows.
            mainGrid.Styles["Slot"].Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Horizontal;  // 罫線の方向
            // Border colour matches the background.
            mainGrid.Styles["Slot"].Border.Color = ColorDefine.BackColor_Control;        // 罫線の色
        }

        // セルスタイルの初期化
        private void CreateComboBoxSettings()
        {
            // These texts are compared with cell contents throughout, so they must be loaded
            // before any row is styled.
            m_selected = StringResource.Instance.GetString(GXW3StringID.MSG_SYNCHRONIZED);
            // Text for "not synchronized".
            m_notSelected = StringResource.Instance.GetString(GXW3StringID.MSG_NOTSYNCHRONIZED);
            // Combo list given to all four Combo styles.
            m_comboStyle = StringResource.Instance.GetString(GXW3StringID.MSG_COMBO);

            // Addメソッドで登録したスタイル名はかなりややこしいので、そのまま使う。
            //グレースタンプ有り
            mainGrid.Styles.Add("Combo1");
            // Black text.
            mainGrid.Styles["Combo1"].ForeColor = ColorDefine.ForeColor_Black;
            // Combo choices.
            mainGrid.Styles["Combo1"].ComboList = m_comboStyle;
            // White marks the cell as editable for BeforeEdit, Copy and Cut.
            mainGrid.Styles["Combo1"].BackColor = Color.White;                                   // 背景を白で
            // Top-left text alignment.
            mainGrid.Styles["Combo1"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftTop;
            //グレースタンプ無し
            mainGrid.Styles.Add("Combo2");
            // Default text colour.
            mainGrid.Styles["Combo2"].ForeColor = ColorDefine.ForeColor_Default;
            // Combo choices.
            mainGrid.Styles["Combo2"].ComboList = m_comboStyle;
            // White, so the cell is editable.
            mainGrid.Styles["Combo2"].BackColor = Color.White;                                   // 背景を白で
            // Top-left alignment.
            mainGrid.Styles["Combo2"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftTop;
            //グレースタンプ有り(固定)
            mainGrid.Styles.Add("Combo3");
            // Black text.
            mainGrid.Styles["Combo3"].ForeColor = ColorDefine.ForeColor_Black;
            // Combo choices.
            mainGrid.Styles["Combo3"].ComboList = m_comboStyle;
            // White, so the cell is editable.
            mainGrid.Styles["Combo3"].BackColor = Color.White;                                   // 背景を白で
            // Top-left alignment.
            mainGrid.Styles["Combo3"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftTop;
            //グレースタンプ無し(固定)
            mainGrid.Styles.Add("Combo4");
            // Default text colour.
            mainGrid.Styles["Combo4"].ForeColor = ColorDefine.ForeColor_Default;
            // Combo choices.
            mainGrid.Styles["Combo4"].ComboList = m_comboStyle;
            // White, so the cell is editable.
            mainGrid.Styles["Combo4"].BackColor = Color.White;                                   // 背景を白で
            // Top-left alignment.
            mainGrid.Styles["Combo4"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftTop;
            // ブランク
            mainGrid.Styles.Add("None");
            // Light grey; Delete, paste and the CPU coupling compare background colour names
            // against this one.
            mainGrid.Styles["None"].BackColor = Color.LightGray;
        }

        // セルスタイルの初期化
        private void CreateComboBox(ref List<bool> bList)
        {
            // Slot count of the first base, used to tell later bases apart; 65 applies when no
            // base entry is usable.
            uint baseCount = 65;
            IHWInfoProvider hwInfo;

            // InitializeGrid guarantees at least one base entry, so element 0 can be read.
            if ((null != m_stBaseInfoList) && (null != m_stBaseInfoList[0]))
            {
                // Slot count of the first base.
                baseCount = m_stBaseInfoList[0].dwSlotNum;
            }
            // Hardware info is used to ask whether a CPU can synchronize only as master.
            new ServiceProvider().ProvideService(out hwInfo);

            // Running count of CPU rows met so far.
            uint hashIDIndex = 0;
            // Maps each CPU row's ordinal to whether that CPU can synchronize. Units look it up by
            // dwMasterCpu, so the k-th CPU row must stand for master CPU k and come before its
            // units; a missing key makes the Dictionary indexer throw KeyNotFoundException.
            Dictionary<uint, bool> canSynchroHash = new Dictionary<uint, bool>();

            //20110215 変更1 決まった歩数でリストを進めて、値を取得する為、変更を実施
            int gridCnt = 1;

            // listCnt indexes both the flags and m_stSlotInfoList, and listCnt + gridCnt is the
            // grid row. gridCnt starts at 1 for the header and grows by one at each base row.
            for (int listCnt = 0; listCnt < bList.Count; listCnt++)
            {
                // Stops after index 64 or when the computed row passes the last grid row.
                if ((listCnt > ListViewMax) || (mainGrid.Rows.Count <= listCnt + gridCnt))
                {
                    break;
                }
                // A base row is skipped by shifting the offset. For example, at listCnt 0 row 1 is
                // the main base row, so gridCnt becomes 2 and the first slot lands on row 2.
                if(mainGrid.Rows[listCnt + gridCnt].Node.Level == 0)
                {
                    // Shifts past the base row.
                    gridCnt++;
                }
                // Rows without a unit name are empty slots and get the grey None style.
                if (mainGrid[listCnt + gridCnt, 1].Equals(""))
                {
                    // Greys out the empty slot.
                    mainGrid.SetCellStyle(listCnt + gridCnt, mainGrid.Cols.Count - 1, mainGrid.Styles["None"]);
                }
                else
                {
                    // Hidden column 7 holds the unit kind.
                    if (CPU == Convert.ToUInt32(mainGrid[listCnt + gridCnt, 7].ToString()))
                    {
                        // 制御CPU
                        if (bList[listCnt])
                        {
                            // A synchronized CPU uses Combo4.
                            mainGrid.SetCellStyle(listCnt + gridCnt, mainGrid.Cols.Count - 1, mainGrid.Styles["Combo4"]);
                            // The same style is also set through the cell range.
                            C1.Win.C1FlexGrid.CellRange cellRange = mainGrid.GetCellRange(listCnt + gridCnt, mainGrid.Cols.Count - 1);
                            // Applies Combo4.
                            cellRange.Style = mainGrid.Styles["Combo4"];
                            // Text follows the flag.
                            mainGrid[listCnt + gridCnt, mainGrid.Cols.Count - 1] = m_selected;
                        }
                        else
                        {
                            // A CPU that is not synchronized uses Combo3.
                            mainGrid.SetCellStyle(listCnt + gridCnt, mainGrid.Cols.Count - 1, mainGrid.Styles["Combo3"]);
                            // Range for the same cell.
                            C1.Win.C1FlexGrid.CellRange cellRange = mainGrid.GetCellRange(listCnt + gridCnt, mainGrid.Cols.Count - 1);
                            // Applies Combo3.
                            cellRange.Style = mainGrid.Styles["Combo3"];
                            // Text follows the flag.
                            mainGrid[listCnt + gridCnt, mainGrid.Cols.Count - 1] = m_notSelected;
                        }
                        // A CPU counts as able to synchronize when its slot passes the mask checks
                        // or the hardware says it cannot synchronize only as master.
                        canSynchroHash[hashIDIndex] = CheckUnitMaskSettings(m_stSlotInfoList[listCnt]) || hwInfo.IsNotSynchroOnlyMasterCpu(m_stSlotInfoList[listCnt].dwUnitCode);
                        // Next CPU ordinal.
                        hashIDIndex++;
                    }
                    else
                    {
                        // 制御CPU以外
                        if (bList[listCnt])
                        {
                            // A synchronized unit uses Combo1.
                            mainGrid.SetCellStyle(listCnt + gridCnt, mainGrid.Cols.Count - 1, mainGrid.Styles["Combo1"]);
                            // Range for the same cell.
                            C1.Win.C1FlexGrid.CellRange cellRange = mainGrid.GetCellRange(listCnt + gridCnt, mainGrid.Cols.Count - 1);
                            // Applies Combo1.
                            cellRange.Style = mainGrid.Styles["Combo1"];
                            // Text follows the flag.
                            mainGrid[listCnt + gridCnt, mainGrid.Cols.Count - 1] = m_selected;
                        }
                        else
                        {
                            // A unit that is not synchronized uses Combo2.
                            mainGrid.SetCellStyle(listCnt + gridCnt, mainGrid.Cols.Count - 1, mainGrid.Styles["Combo2"]);
                            // Range for the same cell.
                            C1.Win.C1FlexGrid.CellRange cellRange = mainGrid.GetCellRange(listCnt + gridCnt, mainGrid.Cols.Count - 1);
                            // Applies Combo2.
                            cellRange.Style = mainGrid.Styles["Combo2"];
                            // Text follows the flag.
                            mainGrid[listCnt + gridCnt, mainGrid.Cols.Count - 1] = m_notSelected;
                        }
                    }

                    // Each test below runs only if the earlier ones let the row stay editable; the
                    // first match greys the cell and moves on. Unit kind 255 is an empty slot.
                    if (!CheckUnitMaskSettings(listCnt + gridCnt) || (255 == m_stSlotInfoList[listCnt].dwUnitKind))
                    {
                        // 空スロット(255)はグレーアウト
                        SetChangeGridMask(listCnt + gridCnt);
                        // Next slot.
                        continue;
                    }

                    // A CPU built-in function row is greyed out but keeps the flag's text, so its
                    // state still shows.
                    if (IsBuiltInFunctionOfCpu(m_stSlotInfoList[listCnt]))
                    {
                        // Greys the cell and shows the flag's text.
                        SetChangeGridMask(listCnt + gridCnt, bList[listCnt]);
                        // Next slot.
                        continue;
                    }

                    // A unit whose master CPU cannot synchronize is greyed out. CPU rows skip this
                    // test.
                    if (CPU != m_stSlotInfoList[listCnt].dwUnitKind && !canSynchroHash[m_stSlotInfoList[listCnt].dwMasterCpu])
                    {
                        // 同期化ユニット以外またはCPUのみが装着されているCPUが存在しない場合はグレーアウト
                        SetChangeGridMask(listCnt + gridCnt);
                        // Next slot.
                        continue;
                    }

                    // Only entries past the first base's slot count take the network test below.
                    if ((baseCount < listCnt) && m_iParameterData.IsNetWorkUnit(m_stSlotInfoList[listCnt].szUnitName))
                    {
                        // 二つ目以降のベースに設定されたネットワークユニットはグレーアウト
                        if (STATION_KIND_LOCAL == m_stSlotInfoList[listCnt].dwStationKind)
                        {
                            // Greys the cell.
                            SetChangeGridMask(listCnt + gridCnt);
                            // Next slot.
                            continue;
                        }
                    }

                    // TSN units past the first base's slot count are greyed out too, whatever
                    // their station kind.
                    if ((baseCount < listCnt) && m_iParameterData.IsTSNUnit(m_stSlotInfoList[listCnt].szUnitName))
                    {
                        // Greys the cell.
                        SetChangeGridMask(listCnt + gridCnt);
                        // Next slot.
                        continue;
                    }
                    
                    // Series codes 0, 1 and 2 are greyed out, so only later series reach the end
                    // of the loop editable.
                    if((0 == m_stSlotInfoList[listCnt].dwUnitPCSeries)
                        || ( PARAM_SLOT_A_SERIES == m_stSlotInfoList[listCnt].dwUnitPCSeries || PARAM_SLOT_QnA_SERIES == m_stSlotInfoList[listCnt].dwUnitPCSeries )
                        || ( PARAM_SLOT_Qn_SERIES == m_stSlotInfoList[listCnt].dwUnitPCSeries ))
                        
                    {
                        // 制御CPUパラメータ：ユニット設定.装着したPC種のシリーズのユニットが0 or 1 or 2
                        SetChangeGridMask(listCnt + gridCnt);
                        // End of the tests for this row.
                        continue;
                    }
                }
            }
        }

        // セルボタンスタイルの初期化
        private void SetCellbuttonStyle()
        {
            // Addメソッドで登録したスタイル名はかなりややこしいので、そのまま使う。
            mainGrid.Styles.Add("Title");
            // Header cells hold strings.
            mainGrid.Styles["Title"].DataType = typeof(string);
            // Header text is centred.
            mainGrid.Styles["Title"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterTop;
        }

//2011.01.15ユーザーＩＦ調整依頼No5.0.0009-1対応
        public void SynchroUnitListChange()
        {
            //Boolリストクリア
            m_synchroEditList.Clear();

            //行の最大数だけループする
            int listCnt = 0;//INDEX MAX 80 MIN 0
            // Same row offset walk as CreateComboBox, so list index and grid row line up the same
            // way in both.
            int gridCnt = 1;
            // At most 80 rows are read.
            for (int listCount = 0; listCount < ListMax; listCount++)
            {
                // Stops at the end of the grid; the rest is padded below.
                if (mainGrid.Rows.Count <= listCount + gridCnt )
                {
                    // Leaves the read loop.
                    break;
                }
                // Skips a base row by shifting the offset.
                if (mainGrid.Rows[listCount + gridCnt].Node.Level == 0)
                {
                    // Moves past the base row.
                    gridCnt++;
                }
                // Empty slots are always false, whatever their cell shows.
                if (mainGrid[listCount+gridCnt, 1].Equals(""))//未装着
                {
                    // Empty slot.
                    m_synchroEditList.Add(false);
                }
                else if (m_selected == ((string)mainGrid[listCount+gridCnt, mainGrid.Cols.Count - 1]))
                {
                    // Only an exact match with the synchronized text gives true.
                    m_synchroEditList.Add(true);
                }
                else
                {
                    // Any other text gives false.
                    m_synchroEditList.Add(false);
                }
                // Counts the entries added, so the padding below brings the list to exactly 80.
                listCnt++;
            }
            //ここからはm_synchroEditListに足るまでのループ
            for (int i = listCnt; i < ListMax; i++)
            {
                // Padding entries are always false.
                m_synchroEditList.Add(false);
            }
        }

        // 同期化対象ユニット設定の取得
        private bool GetSynchroParamData(ulong llElementID, string szChildElementName)
        {
            // Kept for ApplyEditValue's element operations.
            m_synchrollElementID = llElementID;
            // Child element for the connection.
            m_synchroChildElement = szChildElementName;

            m_entityAccessor = new EntityAccessor();
            // Without a connection nothing else can be read.
            if (false == m_entityAccessor.ConnectEntity(m_synchrollElementID, m_synchroChildElement))
            {
                // Connection failed.
                return false;
            }

            // スロット情報をビットパターンから取得
            m_synchroEditList = new List<bool>();
            // Reads the five slot words in node order, appending 16 flags each, so entry k*16+n is
            // bit n of word k.
            for (uint dwNodeID = NID_Synchro_Slot0to15; dwNodeID <= NID_Synchro_Slot64; dwNodeID++)
            {
                // One failed word fails the whole load.
                if (false == GetEntitySlotData(dwNodeID, ref m_synchroEditList))
                {
                    // Read failed.
                    return false;
                }
            }
            // Separate copy of the loaded flags.
            m_notSynchroEditList = new List<bool>(m_synchroEditList);
            // All five words were read.
            return true;
        }

        // プログラム設定の取得
        private bool GetProgramSettingList(ref List<ST_PARAM_PROGRAMSETTING> stProgramList)
        {
            // ID of the project's own-CPU parameter element.
            ulong llOwnCpuInfoID = 0;
            // The provider is disposed once the ID is found.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // Takes the first ParameterOwnCpuInfo descendant of the project root.
                llOwnCpuInfoID = ((Mileria.GXW3.Entity.Managed.Framework.IElement)entityProvider.FindRoot(Entity_Root_Project)).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterOwnCpuInfo).Id;
            }

            EntityAccessor programAccessor = new EntityAccessor();
            // Program settings live under the child element "ProgramSettings".
            if (false == programAccessor.ConnectEntity(llOwnCpuInfoID, "ProgramSettings"))
            {
                // Connection failed.
                return false;
            }
            // Non-zero return means failure, as with every accessor call here.
            if (0 != programAccessor.GetEditingValue_ProgramSetting(NID.ProgramSetting_List, ref stProgramList))
            {
                // Read failed.
                return false;
            }
            // The list was filled.
            return true;
        }

        // スロット情報の取得（ビットON：同期化しない）
        private bool GetEntitySlotData(ulong dwNodeID, ref List<bool> bList)
        {
            // 0 until the read fills it.
            uint dwValue = 0;
            // Non-zero return means the read failed.
            if (0 != m_entityAccessor.GetEditingValue_UInteger((uint)dwNodeID, ref dwValue))
            {
                // Read failed.
                return false;
            }

            // The string holds only '0' and '1', one byte each in UTF-8, so byte index equals
            // character index.
            Encoding encoding = new UTF8Encoding(true, true);
            // Binary text padded to 16 characters, e.g. 5 becomes "0000000000000101"; this expects
            // a 16-bit value.
            string szBitPattern = Convert.ToString((long)dwValue, 2).PadLeft(SlotNum, '0');
            // Bytes of the bit string.
            byte[] bitBytes = encoding.GetBytes(szBitPattern);
            // Reads from the last character (bit 0) to the first (bit 15). For the value 5, bits 0
            // and 2 are set, so entries 0 and 2 become false and the other 14 true.
            for (int bitPos = Bit0; bitPos >= 0; bitPos--)
            {
                uint dwBit = 0;
                // A failed parse leaves 0, which counts as synchronized.
                uint.TryParse(encoding.GetString(bitBytes, bitPos, 1), out dwBit);
                // A set bit means not synchronized.
                if (1 == dwBit)
                {
                    // Not synchronized.
                    bList.Add(false);
                }
                else
                {
                    // Synchronized.
                    bList.Add(true);
                }
            }
            // 16 flags were appended.
            return true;
        }

        // スロット情報の設定（同期化しない：ビットON）
        private bool SetEntitySlotData(ulong dwNodeID, int startCol, ref List<bool> bList)
        {
            // Last list index of this word.
            int endCol = startCol + Bit0;
            // Collects the bits from most significant down.
            StringBuilder bitPattern = new StringBuilder();
            // Starts at startCol+15, so that entry becomes the top bit and entry startCol bit 0,
            // the reverse of GetEntitySlotData. For example, all true except startCol+2 gives
            // "0000000000000100", which is 4.
            for (int i = endCol; i >= startCol; i--)
            {
                // The flag is inverted on the way out.
                if (bList[i])
                {
                    // Synchronized writes 0.
                    bitPattern.Append("0");
                }
                else
                {
                    // Not synchronized writes 1.
                    bitPattern.Append("1");
                }
            }

            // Parses the 16 characters as a base-2 number.
            uint dwValue = Convert.ToUInt32(bitPattern.ToString(), 2);
            // Non-zero return means the write failed.
            if (0 != m_entityAccessor.SetEditingValue_UInteger((uint)dwNodeID, ref dwValue))
            {
                // Write failed.
                return false;
            }
            // Word written.
            return true;
        }

        // 同期化マスタ情報の設定
        private bool SetEntityMasterData()
        {
            // List written to the master info node.
            List<ST_PARAM_SYNCHROMASTERINFO> masterInfoList = new List<ST_PARAM_SYNCHROMASTERINFO>();
            // Filled before each Add.
            ST_PARAM_SYNCHROMASTERINFO masterInfo = new ST_PARAM_SYNCHROMASTERINFO();
            // Walks in step with the slot list so it indexes m_synchroEditList.
            int index = 0;

            // 同期化対象のローカル局ネットワークユニット
            if (NetworkUnit)
            {
                // Each slot in list order.
                foreach (ST_PARAM_SLOTINFO stSlotInfo in m_stSlotInfoList)
                {
                    // A synchronized local-station network unit or CPU built-in function becomes a
                    // master with kind 0 and its slot number.
                    if ((STATION_KIND_LOCAL == stSlotInfo.dwStationKind)
                        && (m_iParameterData.IsNetWorkUnit(stSlotInfo.szUnitName) || IsBuiltInFunctionOfCpu(stSlotInfo))
                        && m_synchroEditList[index])
                    {
                        // Kind 0 for a network master.
                        masterInfo.dwSetSynchroMasterKind = 0;
                        // Records the slot number.
                        masterInfo.dwSetSlotBaseNo = stSlotInfo.dwSlotNo;
                        // Adds the entry.
                        masterInfoList.Add(masterInfo);
                    }
                    // Keeps index in step with the slot list.
                    index++;
                }
            }

            // 該当なしの場合は同期化対象の制御CPU
            index = 0;
            // Runs when the first pass found no network master.
            if (0 == masterInfoList.Count)
            {
                // Each slot in list order.
                foreach (ST_PARAM_SLOTINFO stSlotInfo in m_stSlotInfoList)
                {
                    // The first synchronized CPU becomes the master with kind 1 and its base
                    // number.
                    if ((CPU == stSlotInfo.dwUnitKind) && m_synchroEditList[index])
                    {
                        // Kind 1 for a CPU master.
                        masterInfo.dwSetSynchroMasterKind = 1;
                        // Records the base number.
                        masterInfo.dwSetSlotBaseNo = stSlotInfo.dwBaseNo;
                        // Adds the entry.
                        masterInfoList.Add(masterInfo);
                    }
                    // Stops after one CPU master.
                    if (0 < masterInfoList.Count)
                    {
                        // Leaves the loop.
                        break;
                    }
                    // Keeps index in step with the slot list.
                    index++;
                }
            }

            // The list is written even when neither pass found a master, in which case it is
            // empty.
            if (0 != m_entityAccessor.SetEditingValue_SynchroMasterInfoList(NID_Synchro_MasterInfoList, ref masterInfoList))
            {
                // Write failed.
                return false;
            }
            // Master list written.
            return true;
        }

        // ユニット情報取得
        private bool GetEntityUnitData()
        {
            // Requires GetSynchroParamData to have connected first.
            if (null == m_entityAccessor)
                return false;

            // ネットワークユニット設定情報
            bool bNetworkUnit = false;
            // Read failure ends the method before any property changes.
            if (0 != m_entityAccessor.GetEditingValue_Boolean(NID_Network_UnitSetting, ref bNetworkUnit))
                return false;

            // 入力ユニット情報
            bool bInputUnit = false;
            // Same failure rule for the input unit flag.
            if (0 != m_entityAccessor.GetEditingValue_Boolean(NID_Input_UnitSetting, ref bInputUnit))
                return false;

            // Both properties change only after both reads succeeded.
            NetworkUnit = bNetworkUnit;
            InputUnit = bInputUnit;

            // A SetEntityUnitData failure fails this method too.
            if (false == SetEntityUnitData())
            {
                // Propagates the failure.
                return false;
            }
            // Both reads and the follow-up succeeded.
            return true;
        }

        // 同期化マスタ情報取得
        private bool GetEntitySynchroMasterSlotInfo()
        {
            // Requires the connected accessor.
            if (null == m_entityAccessor)
                return false;
            // Setting Kind
            uint dwKind = 1;
            // Starts at 1, so a read that fails returns before it is used.
            if (0 != m_entityAccessor.GetEditingValue_UInteger((uint)NID.Synchro_Master_Setting_Kind, ref dwKind))
            {
                // Read failed.
                return false;
            }
            // Kind 1 means the slot number is ignored; any other kind enables the master slot
            // check.
            bool isKindReadSlotNo = ((1 == dwKind) ? false : true);

            // Slot No
            uint dwSlotNo = 0;
            // Slot number of the master setting.
            if (0 != m_entityAccessor.GetEditingValue_UInteger((uint)NID.Synchro_Master_Setting_SlotNo, ref dwSlotNo))
            {
                // Read failed.
                return false;
            }
            // Key and Value are replaced together.
            m_SynchroMasterSlotInfo = new KeyValuePair<bool, uint>(isKindReadSlotNo, dwSlotNo);

            // Both values were read.
            return true;
        }

        /// <summary>
        /// Order matters: the unit-kind flags and SynchroCPU are refreshed from the current list
        /// and grid before SetEntityUnitDataAll runs.
        /// </summary>
        public void SetUnitSettings()
        {
            //　ユニット情報確認
            IsUnitSettings();
            //　制御CPU同期化対象外OFFにする
            GetNotSynchroCPU();
            // Entity登録処理
            SetEntityUnitDataAll();
        }

        // データの初期化を行う
        private bool InitializeGrid()
        {
            // Label for the next base row.
            string szName;

            // ヘッダー部以外がある場合は削除
            for (int i = mainGrid.Rows.Count; 1 < i; i--)
            {
                // Deletes from the bottom up and keeps the header. For 5 rows, rows 4, 3, 2 and 1
                // are removed.
                mainGrid.RemoveItem(i - 1);
            }

            // Base label, filled below.
            szName = "";
            // データが存在しない場合はブランク部を表示
            // 無条件で表示のため、ベース番号は編集する
            if (0 == m_stBaseInfoList.Count)
            {
                //ブランク部の場合 
                ST_PARAM_BASEINFO stBaseInfo = new ST_PARAM_BASEINFO();
                // The placeholder is base 0 with 65 slots; its codes are zero.
                stBaseInfo.dwBaseCode = 0;
                // Base number 0.
                stBaseInfo.dwBaseNo = 0;
                // Extension code 0.
                stBaseInfo.dwExtensionCode = 0;
                // Power code 0.
                stBaseInfo.dwPowerCode = 0;
                // 65 rows: the CPU row plus 64 numbered slots.
                stBaseInfo.dwSlotNum = 65;
                // Adds the placeholder base.
                m_stBaseInfoList.Add(stBaseInfo);
                // ベース枚数取得
                szName = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_03_FIRSTBASE);
                // Turns on the "*" labels and skips the per-base naming below.
                m_baseFlag = true;
            }

            // TreeViewSet
            mainGrid.Tree.Column = 0;
            // Column 0 shows the tree with lines and expand symbols.
            mainGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete | C1.Win.C1FlexGrid.TreeStyleFlags.Lines | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols;

            // Next grid row to fill; row 0 is the header.
            int i2 = 1;
            // Running slot number; it starts at -1 so the main base's CPU row takes no number and
            // the first real slot is 0.
            int j = -1;
            //20090916 基本ベース表示最大数への対応
            bool flag = false;
            // One base row plus its slot rows for each base.
            foreach (ST_PARAM_BASEINFO stParamBaseInfo in m_stBaseInfoList)
            {
                // Set once 64 numbered slots exist; later bases are not shown.
                if(flag)
                {
                    // Stops adding bases.
                    break;
                }

                // Number of slot rows to add for this base.
                uint baseLoopLimit = stParamBaseInfo.dwSlotNum;

                // The placeholder keeps the first-base label set above.
                if (m_baseFlag != true)
                {
                    // An unlisted base number keeps the previous label.
                    switch (stParamBaseInfo.dwBaseNo)
                    {
                        // Main base.
                        case 0:
                            // Main base label.
                            szName = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_08_MAINBASE);
                            // 基本ベースはCPUスロット分の行を追加する。
                            baseLoopLimit++;
                            // Ends the main base case.
                            break;
                        // Expansion base 1.
                        case 1:
                            // Expansion base 1 label.
                            szName = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_09_EXPANDSIONBASE1);
                            // Ends the case.
                            break;
                        // Expansion base 2.
                        case 2:
                            // Expansion base 2 label.
                            szName = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_10_EXPANDSIONBASE2);
                            // Ends the case.
                            break;
                        // Expansion base 3.
                        case 3:
                            // Expansion base 3 label.
                            szName = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_11_EXPANDSIONBASE3);
                            // Ends the case.
                            break;
                        // Expansion base 4.
                        case 4:
                            // Expansion base 4 label.
                            szName = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_12_EXPANDSIONBASE4);
                            // Ends the case.
                            break;
                        // Expansion base 5.
                        case 5:
                            // Expansion base 5 label.
                            szName = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_13_EXPANDSIONBASE5);
                            // Ends the case.
                            break;
                        // Expansion base 6.
                        case 6:
                            // Expansion base 6 label.
                            szName = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_14_EXPANDSIONBASE6);
                            // Ends the case.
                            break;
                        // Expansion base 7.
                        case 7:
                            // Expansion base 7 label.
                            szName = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_37_EXPANDSIONBASE7);
                            // Ends the case.
                            break;
                        // Other base numbers.
                        default:
                            // Label unchanged.
                            break;
                    }
                }
                // ベース番号部格納
                C1.Win.C1FlexGrid.Row row = mainGrid.AddItem(szName, i2);
                // Base rows are tree nodes at level 0, which edit, copy and cut all reject.
                row.IsNode = true;
                row.Node.Level = 0;
                // Base style.
                mainGrid.Rows[i2].Style = mainGrid.Styles["Base"];
                // The first slot row of this base follows.
                i2++;

                // ブランク部格納
                // ベース毎のスロット数分ラインを表示
                int i3;
                // Adds baseLoopLimit slot rows at the end. For a main base with 5 slots this makes
                // 6 rows: the CPU row, then "0(0-0)" to "4(0-4)".
                for (i3 = 0; i3 < baseLoopLimit; i3++)
                {
                    // New slot row.
                    mainGrid.Rows.Add();
                    // Slot rows are tree nodes too.
                    mainGrid.Rows[i3 + i2].IsNode = true;
                    // Level 1 under the base.
                    mainGrid.Rows[i3 + i2].Node.Level = 1;
                    // Slot style.
                    mainGrid.Rows[i3 + i2].Style = mainGrid.Styles["Slot"];

                    //20100719 800tとじ込み該当バグ取り対応↓
                    if (stParamBaseInfo.dwBaseNo == 0 && i3 == 0)
                    {
                        // The first row of base 0 is the CPU slot and takes no number.
                        mainGrid[i3 + i2, 0] = StringResource.Instance.GetString(GXW3StringID.MSG_MOTIONSYNCOTHERNETWORKMODULECONTROLCPUSETTING_13_SLOTNO0HEADER);
                    }
                    //20100719 800tとじ込み該当バグ取り対応↑

                    else if (m_baseFlag)
                    {
                        if (stParamBaseInfo.dwBaseNo == 0)
                        {
                            // Placeholder labels on base 0 subtract one because row 0 is the CPU.
                            // For example, i3 = 1 with j = 0 gives "0(*-0)".
                            mainGrid[i3 + i2, 0] = Convert.ToString(j) + "(*-" + Convert.ToString(i3 - 1) + ")";
                        }
                        else
                        {
                            // Other bases number from 0.
                            mainGrid[i3 + i2, 0] = Convert.ToString(j) + "(*-" + Convert.ToString(i3) + ")";
                        }
                    }
                    else
                    {
                        if (stParamBaseInfo.dwBaseNo == 0 )
                        {
                            // The main base subtracts one for the CPU row; j = 2 at i3 = 3 gives
                            // "2(0-2)".
                            mainGrid[i3 + i2, 0] = Convert.ToString(j) + "(" + Convert.ToString(stParamBaseInfo.dwBaseNo) + "-" + Convert.ToString(i3-1) + ")";
                        }
                        else
                        {
                            // On base 1 the fourth row (i3 = 3) with j = 7 gives "7(1-3)".
                            mainGrid[i3 + i2, 0] = Convert.ToString(j) + "(" + Convert.ToString(stParamBaseInfo.dwBaseNo) + "-" + Convert.ToString(i3) + ")";
                        }
                    }
                    // An empty name marks the slot as empty until slot info fills it.
                    mainGrid[i3 + i2, 1] = "";

                    //20090916 基本ベース表示最大数への対応
                    j++;

                    // The 64th numbered slot ends this base and, through flag, all later ones. The
                    // placeholder therefore ends with "63(*-63)" on its 65th row.
                    if (j == ListViewMax)
                    {
                        // Stops later bases.
                        flag = true;
                        // Leaves the slot loop.
                        break;
                    }
                }
                // Row after this base's last slot row.
                int point = i3 + i2;
                // Slot infos for this base fill consecutive rows from the base's first slot row in
                // list order, so the list order must match the physical slot order.
                foreach (ST_PARAM_SLOTINFO stParamSlotInfo in m_stSlotInfoList)
                {
                    // Only slot infos of this base.
                    if (stParamBaseInfo.dwBaseNo == stParamSlotInfo.dwBaseNo)
                    {
                        // Unit name goes in column 1; rows left empty are greyed out later.
                        mainGrid[i2, 1] = stParamSlotInfo.szUnitName;

                        // Control CPU and station text only for mounted units.
                        if ("" != stParamSlotInfo.szUnitName)
                        {
                            // 装着スロットNo設定
                            //制御CPUならMASTER情報をセットしてはいけない
                            if (CPU != stParamSlotInfo.dwUnitKind)
                            {
                                // For a unit, column 2 shows its master CPU as dwMasterCpu + 1,
                                // e.g. 0 shows as "1".
                                mainGrid[i2, 2] = (stParamSlotInfo.dwMasterCpu + 1).ToString() + StringResource.Instance.GetString(GXW3StringID.MSG_MOTIONSYNCMELPLCLOCALNETWORKSETTING_15_STATION);
                            }
                            else
                            {
                                // For a CPU, column 2 shows its CPU number and column 0 the CPU
                                // slot header.
                                mainGrid[i2, 2] = stParamSlotInfo.dwCpuNo.ToString() + StringResource.Instance.GetString(GXW3StringID.MSG_MSP_UNITSETTING);
                                // CPU rows take the CPU slot header.
                                mainGrid[i2, 0] = StringResource.Instance.GetString(GXW3StringID.MSG_MOTIONSYNCOTHERNETWORKMODULECONTROLCPUSETTING_13_SLOTNO0HEADER);
                                // The own CPU's number is recorded here, so only units listed
                                // after it compare against it.
                                if (stParamSlotInfo.bOwnCpu)
                                {
                                    // Records the own CPU number.
                                    m_ownCpuNo = stParamSlotInfo.dwCpuNo;
                                }
                            }
                            // Filled when the row belongs to a unit spanning several slots.
                            ST_PARAM_SLOTINFO refMultiSlotUnit = null;
                            // A row that belongs to such a unit shows the main slot's CPU or
                            // master CPU instead.
                            if (new CGCParam_IntermediateParam_SlotInfoList().FindMainSlotOfMultiSlotUnit(stParamSlotInfo, m_stSlotInfoList, ref refMultiSlotUnit))
                            {
                                // The main slot is a CPU.
                                if (CPU == refMultiSlotUnit.dwUnitKind)
                                {
                                    // CPU number of the main slot.
                                    mainGrid[i2, 2] = refMultiSlotUnit.dwCpuNo.ToString() + StringResource.Instance.GetString(GXW3StringID.MSG_MSP_UNITSETTING);
                                    // CPU slot header.
                                    mainGrid[i2, 0] = StringResource.Instance.GetString(GXW3StringID.MSG_MOTIONSYNCOTHERNETWORKMODULECONTROLCPUSETTING_13_SLOTNO0HEADER);
                                }
                                else
                                {
                                    // Master CPU of the main slot.
                                    mainGrid[i2, 2] = (refMultiSlotUnit.dwMasterCpu + 1).ToString() + StringResource.Instance.GetString(GXW3StringID.MSG_MOTIONSYNCMELPLCLOCALNETWORKSETTING_15_STATION);
                                }
                            }
                        }
                        //20111007 ユーザーＩＦ調整依頼No5.0.0106-4対応
                        if (m_iParameterData.IsNetWorkUnit(stParamSlotInfo.szUnitName) || IsBuiltInFunctionOfCpu(stParamSlotInfo))
                        {
                            // Station kind label for network units and built-in functions.
                            string szStatinKindName;
                            // Kinds 0 to 3 have labels; kind 3 joins two texts.
                            switch (stParamSlotInfo.dwStationKind)
                            {
                                // Kind 0.
                                case 0:
                                    // Remote label.
                                    szStatinKindName = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_16_REMOTENET);
                                    // Ends the case.
                                    break;
                                // Kind 1.
                                case 1:
                                    // Local label.
                                    szStatinKindName = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_17_LOCALNET);
                                    // Ends the case.
                                    break;
                                // Kind 2.
                                case 2:
                                    // Kind 2 label.
                                    szStatinKindName = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_19_REMOTEIO2);
                                    // Ends the case.
                                    break;
                                // Kind 3.
                                case 3:
                                    // Local label followed by the integration text.
                                    szStatinKindName = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_17_LOCALNET) + StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_18_INTERGRATION);
                                    // Ends the case.
                                    break;
                                // Other kinds.
                                default:
                                    // No label.
                                    szStatinKindName = "";
                                    // Ends the default case.
                                    break;
                            }

                            // A unit managed by another CPU shows the "other" label instead. With
                            // own CPU 1, dwMasterCpu 1 gives 2, which differs, so the label is
                            // replaced.
                            if (stParamSlotInfo.dwMasterCpu + 1 != m_ownCpuNo)
                            {
                                // Replaces the station label.
                                szStatinKindName = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_20_OTHERNET);
                            }
                            // Station label goes in column 3.
                            mainGrid[i2, 3] = szStatinKindName;

                        }

                        // Hidden columns 5–9 hold CPU number, master CPU, unit kind, station kind
                        // and own-CPU flag; the coupling, masking and default logic read them
                        // back.
                        mainGrid[i2, 5] = stParamSlotInfo.dwCpuNo;
                        // Master CPU number, 0-based.
                        mainGrid[i2, 6] = stParamSlotInfo.dwMasterCpu;
                        // Unit kind, compared with CPU.
                        mainGrid[i2, 7] =(uint)stParamSlotInfo.dwUnitKind;
                        // Station kind.
                        mainGrid[i2, 8] = stParamSlotInfo.dwStationKind;
                        // Own-CPU flag.
                        mainGrid[i2, 9] = stParamSlotInfo.bOwnCpu;
                        // Next slot row.
                        i2++;

                    }
                    // Slot number 64 ends the slot scan for this base.
                    if (64 == stParamSlotInfo.dwSlotNo)
                    {
                        // Leaves the slot loop.
                        break;
                    }
                }
                // With fewer slot infos than rows, the next base starts after this base's blank
                // rows.
                if (i2 < point)
                {
                    // Skips to the row after the slots.
                    i2 = point;
                }
            }
            // Updates the guidance text whenever the selection changes; removed again in
            // FormClosing.
            mainGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(SynchroUnitSelectDialogForm_MouseClick); //ガイダンス表示

            // Range covering the whole grid.
            C1.Win.C1FlexGrid.CellRange cellRangeAll = mainGrid.GetCellRange(0, 0, mainGrid.Rows.Count-1, mainGrid.Cols.Count - 1);
            // Text is aligned to the top.
            cellRangeAll.Style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.GeneralTop; 
            // This method returns true on every path.
            return true;
        }

        // 同期化対象ユニット設定の登録
        public bool RegistSynchroEditList()
        {
            // Word k takes list entries k*16 to k*16+15, so the list needs at least 80 entries.
            int startCol = 0;
            // Writes the five slot words in node order.
            for (uint dwNodeID = NID_Synchro_Slot0to15; dwNodeID <= NID_Synchro_Slot64; dwNodeID++)
            {
                // Stops at the first word that fails to write.
                if (false == SetEntitySlotData(dwNodeID, startCol, ref m_synchroEditList))
                {
                    // Write failed.
                    return false;
                }
                // Next 16 entries.
                startCol += SlotNum;
            }
            // All five words written.
            return true;
        }

        // 編集内容の反映
        public bool ApplyEditValue()
        {
            // Becomes false if any write below fails.
            bool bResult = true;
            // If the opening operation on the element fails, operation 2 is called and nothing is
            // written.
            if (false == EntityAccessor.OperateElement(0, m_synchrollElementID, "", false))
            {
                // Calls operation 2.
                EntityAccessor.OperateElement(2, m_synchrollElementID, "", false);
                // Nothing was written.
                return false;
            }

            // Same word layout as RegistSynchroEditList.
            int startCol = 0;
            // Unlike RegistSynchroEditList, a failed word does not stop the loop, so every word is
            // attempted.
            for (uint dwNodeID = NID_Synchro_Slot0to15; dwNodeID <= NID_Synchro_Slot64; dwNodeID++)
            {
                // Writes one word.
                if (false == SetEntitySlotData(dwNodeID, startCol, ref m_synchroEditList))
                {
                    // Records the failure and goes on.
                    bResult = false;
                }
                // Next 16 entries.
                startCol += SlotNum;
            }
            // Unit inclusion is written even after a word failed.
            if (false == SetEntityUnitIncluded())
            {
                // Records the failure.
                bResult = false;
            }
            // The master list is built from the current flags and NetworkUnit.
            if (false == SetEntityMasterData())
            {
                // Records the failure.
                bResult = false;
            }

            // Any failure ends with operation 2, full success with operation 1.
            if (false == bResult)
            {
                // Calls operation 2.
                EntityAccessor.OperateElement(2, m_synchrollElementID, "", false);
            }
            else
            {
                // Calls operation 1.
                EntityAccessor.OperateElement(1, m_synchrollElementID, "", false);
                // Clears Modified only after a full success.
                Modified = false;
            }

            // UpdateSynchroDataToUnitData runs whatever bResult was, and the return value is true
            // only when every step succeeded.
            bResult &= UpdateSynchroDataToUnitData();
            return bResult;
        }

        // 初期値に戻す
        public bool RestoreDefaultValue()
        {
            // Nothing to rebuild when the list already matches the default.
            if (IsDefaultValue())
            {
                // Already default.
                return true;
            }
            // A list that is not the default is rebuilt by SynchroUnitListDefault, which
            // synchronizes the control CPUs and own built-in functions. Only the list changes
            // here, not the grid.
            SynchroUnitListDefault();
            // Returns true on both paths.
            return true;
        }

        // 初期値かどうか（制御CPUと内蔵機能のみ同期化）
        public bool IsDefaultValue()
        {
            // Stays true only while every checked entry matches its default.
            bool bDefault = true;
            // Walks the slot list; an empty list counts as default.
            for (int i = 0; i < m_stSlotInfoList.Count; i++)
            {
                // Entries from 64 onward are not checked.
                if (ListViewMax == i)
                {
                    // Stops at 64.
                    break;
                }
                // Default means CPUs and CPU built-in functions synchronized, every other entry
                // not.
                if ((CPU == m_stSlotInfoList[i].dwUnitKind) || IsBuiltInFunctionOfCpu(m_stSlotInfoList[i]))
                {
                    // CPU or built-in entries must be true.
                    bDefault &= m_synchroEditList[i];
                }
                else
                {
                    // Other entries must be false.
                    bDefault &= !m_synchroEditList[i];
                }
                // Returns at the first mismatch.
                if (!bDefault)
                {
                    // Not default.
                    return bDefault;
                }
            }
            // Every checked entry matched.
            return bDefault;
        }

        /// <summary>
        /// Public view of Modified.
        /// </summary>
        public bool IsModified()
        {
            // Returns the flag.
            return Modified;
        }

        // セルをグレーアウトする
        private void SetChangeGridMask(int ChgRow, bool bSelected = false)
        {
            // The None style greys the cell and makes BeforeEdit, Delete and paste skip it.
            mainGrid.SetCellStyle(ChgRow, mainGrid.Cols.Count - 1, mainGrid.Styles["None"]);
            // Without bSelected the text becomes "not synchronized"; built-in rows pass their flag
            // to keep "synchronized".
            mainGrid[ChgRow, mainGrid.Cols.Count - 1] = bSelected ? m_selected : m_notSelected;
        }

        // 同期化設定可能なユニットか（スロット情報で判定）
        private bool CheckUnitMaskSettings(ST_PARAM_SLOTINFO stSlotInfo)
        {
            // Units the parameter data marks as not synchronizable are masked.
            if (m_iParameterData.IsNotSynchroUnit(stSlotInfo.szUnitName))
            {
                // Masked.
                return false;
            }
            // Network unit rules use the slot info's own fields.
            if (false == CheckNetworkUnitSettings(stSlotInfo.szUnitName, stSlotInfo.dwMasterCpu, stSlotInfo.dwStationKind, stSlotInfo.dwSlotNo))
            {
                // Masked.
                return false;
            }
            // The unit can be synchronized.
            return true;
        }

        // 同期化設定可能なユニットか（グリッドの行で判定）
        private bool CheckUnitMaskSettings(int gridcnt)
        {
            // Same test from a grid row; it expects a slot row whose hidden columns 6 and 8 were
            // filled by InitializeGrid.
            string szUnitName = mainGrid[gridcnt, 1].ToString();
            // Units marked as not synchronizable.
            if (m_iParameterData.IsNotSynchroUnit(szUnitName))
            {
                // Masked.
                return false;
            }

            // Master CPU from hidden column 6.
            uint dwMasterCpu = Convert.ToUInt32(mainGrid[gridcnt, 6].ToString());
            // Station kind from hidden column 8.
            uint dwStationKind = Convert.ToUInt32(mainGrid[gridcnt, 8].ToString());

            // スロット番号は「No(ベース-スロット)」表記の先頭から取得
            uint slotNo = 0;
            // Takes the running number before "(", e.g. "3(0-3)" gives 3. The CPU header label
            // does not parse, so slotNo stays 0.
            string[] szSlotTexts = mainGrid[gridcnt, 0].ToString().Split(new char[] { '(' });
            // Split always yields at least one part.
            if (0 != szSlotTexts.Length)
            {
                // A failed parse leaves 0.
                uint.TryParse(szSlotTexts[0], out slotNo);
            }

            // Network unit rules.
            if (false == CheckNetworkUnitSettings(szUnitName, dwMasterCpu, dwStationKind, slotNo))
            {
                // Masked.
                return false;
            }
            // A unit name containing the excluded-unit marker text is masked too.
            if (0 <= szUnitName.IndexOf(StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_EXCLUDED_UNIT)))
            {
                // Masked.
                return false;
            }
            // The unit can be synchronized.
            return true;
        }

        // ネットワークユニットの設定が同期化可能か
        private bool CheckNetworkUnitSettings(string szUnitName, uint dwMasterCpu, uint dwStationKind, uint slotNo)
        {
            // Looks up the slot info with this slot number.
            ST_PARAM_SLOTINFO stTargetSlot = null;
            // The first match wins.
            foreach (ST_PARAM_SLOTINFO stSlotInfo in m_stSlotInfoList)
            {
                // Match on slot number.
                if (slotNo == stSlotInfo.dwSlotNo)
                {
                    // Keeps the match.
                    stTargetSlot = stSlotInfo;
                    // Stops at the first match.
                    break;
                }
            }
            // A slot number without slot info counts as not synchronizable.
            if (null == stTargetSlot)
            {
                // No slot info.
                return false;
            }

            // ネットワークユニット・内蔵機能以外は判定不要
            if (!m_iParameterData.IsNetWorkUnit(szUnitName) && !IsBuiltInFunctionOfCpu(stTargetSlot))
            {
                // Units that are neither network units nor built-in functions pass without further
                // tests.
                return true;
            }

            // Filled by GetNetworkUnitSettingMode.
            uint dwSettingMode = 0;
            // If the mode cannot be read, the unit is masked.
            if (false == GetNetworkUnitSettingMode(slotNo, ref dwSettingMode))
            {
                // Mode not readable.
                return false;
            }
            // Mode value 1 masks the unit.
            if (1 == dwSettingMode)
            {
                // Masked.
                return false;
            }
            // Only network units whose dwMasterCpu is 0 can be synchronized.
            if (0 != dwMasterCpu)
            {
                // Masked.
                return false;
            }

            // 局種別 2, 3 および未設定は同期化不可
            bool bResult = true;
            // Kinds 2 and 3 and uint.MaxValue fail; any other kind passes.
            switch (dwStationKind)
            {
                // Kind 2.
                case 2:
                // Kind 3.
                case 3:
                    // Not synchronizable.
                    bResult = false;
                    // Ends the case.
                    break;
                // uint.MaxValue.
                case uint.MaxValue:
                    // Not synchronizable.
                    bResult = false;
                    // Ends the case.
                    break;
                // Other kinds.
                default:
                    // Pass.
                    break;
            }
            // Result of the station kind test.
            return bResult;
        }

        // ネットワークユニットパラメータの設定モード取得
        private bool GetNetworkUnitSettingMode(uint slotNo, ref uint dwValue)
        {
            // Non-CPU slot info whose dwSlotNo is slotNo + 1; for example slotNo 3 matches
            // dwSlotNo 4.
            ST_PARAM_SLOTINFO stTargetSlot = null;
            // Its dwXYNo is matched against the unit infos' I/O number.
            uint dwXYNo = 0;
            // Walks the slot list.
            foreach (ST_PARAM_SLOTINFO stSlotInfo in m_stSlotInfoList)
            {
                // Non-CPU entry one slot number above slotNo.
                if ((CPU != stSlotInfo.dwUnitKind) && (slotNo == stSlotInfo.dwSlotNo - 1))
                {
                    // Keeps the match.
                    stTargetSlot = stSlotInfo;
                    // Its I/O number.
                    dwXYNo = stTargetSlot.dwXYNo;
                    // Stops at the first match.
                    break;
                }
            }
            // Without a matching slot the mode is unknown and the call fails.
            if (null == stTargetSlot)
            {
                // No slot.
                return false;
            }

            // Every network unit info element under the project root.
            Mileria.GXW3.Entity.Managed.Framework.IElement[] unitInfoElements = ((Mileria.GXW3.Entity.Managed.Framework.IElement)new EntityProvider().FindRoot(Entity_Root_Project)).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
            // Set when a matching element is found.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo parameterInfo = null;
            // Looks for a mounted element with this I/O number and one of the four accepted names.
            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement element in unitInfoElements)
            {
                // Network unit info view of the element.
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo unitInfo = element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo;
                // I/O number of the element.
                uint dwIONo = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo)unitInfo).GetIONo();
                // Element name.
                string szElementName = ((Mileria.GXW3.Entity.Managed.Framework.IElement)unitInfo).Name;
                // Only elements mounted in the system with the same I/O number count.
                if (((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo)unitInfo).GetSystemMounting() && (dwXYNo == dwIONo))
                {
                    // Only the four accepted element names count.
                    if ((Element_Network_Unit_Parameter == szElementName)
                        || (Element_Network_Unit_ParameterFld == szElementName)
                        || (Element_Network_Unit_Parameter_Port2_Fld == szElementName)
                        || (Element_Network_Unit_Parameter_Motion == szElementName))
                    {
                        // Keeps the first match.
                        parameterInfo = unitInfo;
                        // Stops searching.
                        break;
                    }
                }
            }

            // 該当パラメータなし
            if (null == parameterInfo)
            {
                // No matching parameter gives mode 0, which CheckNetworkUnitSettings lets pass.
                dwValue = 0;
                // Success with mode 0.
                return true;
            }

            // Fixed node whose value is returned as the mode.
            uint dwNodeID = 5033;
            // Receives the value.
            CGCParam_IntermediateParam_UInteger paramValue = new CGCParam_IntermediateParam_UInteger();
            // Non-zero return means the read failed.
            uint ret = parameterInfo.GetParameterData(dwNodeID, (IGCParam_IntermediateParam)paramValue);
            // Read failed.
            if (0 != ret)
            {
                // Failure.
                return false;
            }
            // Copies the value into dwValue.
            ret = paramValue.GetUInteger(ref dwValue);
            // Copy failed.
            if (0 != ret)
            {
                // Failure.
                return false;
            }
            // dwValue holds the mode.
            return true;
        }

        // 同期化対象ユニットを既定値にする
        public void SynchroUnitListDefault()
        {
            // Counts entries added so the list can be padded to 80.
            int slotCount = 0;
            // Flag for the CPU entry below.
            bool bSynchro = false;
            // Copy used to decide whether Modified changes.
            List<bool> beforeList = new List<bool>(m_synchroEditList);
            // The list is cleared in place and rebuilt from the slot list alone.
            m_synchroEditList.Clear();

            // Finds main slots of multi-slot units.
            CGCParam_IntermediateParam_SlotInfoList slotInfoCalculator = new CGCParam_IntermediateParam_SlotInfoList();
            // One entry per slot info, in list order.
            foreach (ST_PARAM_SLOTINFO stSlotInfo in m_stSlotInfoList)
            {
                // Empty or masked slots are not synchronized.
                if (("" == stSlotInfo.szUnitName) || !CheckUnitMaskSettings(stSlotInfo))
                {
                    // Not synchronized.
                    m_synchroEditList.Add(false);
                }
                else if (stSlotInfo.bOwnCpu || (CPU == stSlotInfo.dwUnitKind))
                {
                    // Synchronized by default.
                    bSynchro = true;
                    // A slot reserved as empty stays not synchronized even for a CPU.
                    if (IO_SlotInfo_UnitSettting.Empty == stSlotInfo.dwUnitReserve)
                    {
                        // Reserved empty.
                        bSynchro = false;
                    }
                    // Adds the CPU entry.
                    m_synchroEditList.Add(bSynchro);
                    // Records this entry's dwMasterCpu as the own CPU number.
                    m_ownCpuNo = stSlotInfo.dwMasterCpu;
                }
                else if (IsBuiltInFunctionOfCpu(stSlotInfo))
                {
                    // 自CPUの内蔵機能のみ同期化する
                    ST_PARAM_SLOTINFO stMainSlot = null;
                    // A built-in function is synchronized only when its main slot belongs to the
                    // own CPU; && stops before stMainSlot is read if no main slot was found.
                    bool bOwnBuiltIn = slotInfoCalculator.FindMainSlotOfMultiSlotUnit(stSlotInfo, m_stSlotInfoList, ref stMainSlot) && stMainSlot.bOwnCpu;
                    // Adds the built-in entry.
                    m_synchroEditList.Add(bOwnBuiltIn);
                }
                else
                {
                    // Other units are not synchronized.
                    m_synchroEditList.Add(false);
                }
                // Counts the entry.
                slotCount++;
            }
            // Pads with false up to 80.
            for (int i = slotCount; i < ListMax; i++)
            {
                // Padding entry.
                m_synchroEditList.Add(false);
            }

            // Modified is set only when the rebuild changed a value.
            if (false == isEqualListValue(beforeList, m_synchroEditList))
            {
                // Marks the change.
                Modified = true;
            }
            // Fresh copy of the rebuilt flags.
            m_notSynchroEditList = new List<bool>(m_synchroEditList);
        }

        // 同期化対象ユニットをクリアする（先頭の制御CPUのみ同期化）
        public void SynchroUnitListClear()
        {
            // Copy used to decide whether Modified changes.
            List<bool> beforeList = new List<bool>(m_synchroEditList);
            // Rebuilt in place as 80 entries.
            m_synchroEditList.Clear();
            // Always exactly 80 entries.
            for (int i = 0; i < ListMax; i++)
            {
                // Only entry 0 stays synchronized.
                if (0 == i)
                {
                    // Entry 0.
                    m_synchroEditList.Add(true);
                }
                else
                {
                    // All others off.
                    m_synchroEditList.Add(false);
                }
            }
            // Resets the own CPU number.
            m_ownCpuNo = 0;

            // Modified is set only on a real change.
            if (false == isEqualListValue(beforeList, m_synchroEditList))
            {
                // Marks the change.
                Modified = true;
            }
            // Fresh copy of the cleared flags.
            m_notSynchroEditList = new List<bool>(m_synchroEditList);
        }

        // コンテキストメニュー表示（画面右端にかかる場合は左向きに表示）
        public void ShowContextMenu(Point MousePoint)
        {
            // Right is the default, also when no screen contains the point.
            bool bShowRight = true;
            // Finds the screen holding the X coordinate.
            foreach (Screen screen in Screen.AllScreens)
            {
                // Screen whose horizontal span contains the point.
                if ((screen.Bounds.X <= MousePoint.X) && (screen.Bounds.X + screen.Bounds.Width - 1 >= MousePoint.X))
                {
                    // Opens to the left when the menu would reach the right edge. With a screen
                    // from 0 to 1919, X = 1850 and a 153-pixel menu, 2003 ≥ 1919, so it opens
                    // left.
                    if (MousePoint.X + contextMenuStrip.Bounds.Width >= screen.Bounds.X + screen.Bounds.Width - 1)
                    {
                        // Opens left.
                        bShowRight = false;
                    }
                    // Only the first matching screen is tested.
                    break;
                }
            }

            // Enough room to the right.
            if (bShowRight)
            {
                // Opens to the right.
                contextMenuStrip.Show(MousePoint, ToolStripDropDownDirection.Right);
                // Done.
                return;
            }
            // Opens to the left.
            contextMenuStrip.Show(MousePoint, ToolStripDropDownDirection.Left);
        }

        // ネットワークユニットの有無、CPUのみ装着かを判定
        public void IsMasterLocal()
        {
            // Becomes true for any network unit with station kind 0 or 1.
            bool bNetwork = false;
            // Stays true only if every entry is a CPU; an empty list keeps it true.
            bool bOnlyCpu = true;
            // Walks every slot.
            foreach (ST_PARAM_SLOTINFO stSlotInfo in m_stSlotInfoList)
            {
                // Network units only.
                if (m_iParameterData.IsNetWorkUnit(stSlotInfo.szUnitName))
                {
                    // Station kind 0.
                    if (0 == stSlotInfo.dwStationKind)
                    {
                        // Sets the network flag.
                        bNetwork = true;
                    }
                    // Local station kind.
                    if (STATION_KIND_LOCAL == stSlotInfo.dwStationKind)
                    {
                        // Sets the network flag.
                        bNetwork = true;
                    }
                }
                // Any non-CPU entry clears the flag.
                if (CPU != stSlotInfo.dwUnitKind)
                {
                    // Not only CPUs.
                    bOnlyCpu = false;
                }
            }
            // Stores the network result.
            m_networkFlag = bNetwork;
            // Stores the CPU-only result.
            m_OnlyCPUFlag = bOnlyCpu;
        }

        // 同期化対象のユニット種別を確認
        private void IsUnitSettings()
        {
            // All four flags are recomputed from scratch.
            NetworkUnit = false;
            // Reset.
            SimpleMotionUnit = false;
            // Reset.
            InputUnit = false;
            // Reset.
            MotionUnit = false;

            // Index into the flag list.
            int index = 0;
            // Walks the slots in list order.
            foreach (ST_PARAM_SLOTINFO stSlotInfo in m_stSlotInfoList)
            {
                // Stops at 64 entries.
                if (ListViewMax == index)
                {
                    // Done.
                    return;
                }
                // Only synchronized entries count.
                if (m_synchroEditList[index])
                {
                    // A synchronized network unit or CPU built-in function sets NetworkUnit.
                    if ((!NetworkUnit && m_iParameterData.IsNetWorkUnit(stSlotInfo.szUnitName)) || IsBuiltInFunctionOfCpu(stSlotInfo))
                    {
                        // Sets the flag.
                        NetworkUnit = true;
                    }
                    // Simple motion units.
                    if (!SimpleMotionUnit && m_iParameterData.IsSimpleMotionUnit(stSlotInfo.szUnitName))
                    {
                        // Sets the flag.
                        SimpleMotionUnit = true;
                    }
                    // Input units.
                    if (!InputUnit && m_iParameterData.IsInputUnit(stSlotInfo.szUnitName))
                    {
                        // Sets the flag.
                        InputUnit = true;
                    }
                    // Motion units.
                    if (!MotionUnit && m_iParameterData.IsMotionUnit(stSlotInfo.szUnitName))
                    {
                        // Sets the flag.
                        MotionUnit = true;
                    }
                }
                // Next entry.
                index++;
            }
        }

        // 同期化しない制御CPUが存在するか
        private bool GetNotSynchroCPU()
        {
            // Reads the grid, not the list, so it reflects the cells as displayed.
            SynchroCPU = false;
            // Every row below the header.
            for (int row = 1; row < mainGrid.Rows.Count; row++)
            {
                // Base rows have no unit kind and are skipped.
                if (null != mainGrid[row, 7])
                {
                    // 0 when parsing fails.
                    int unitKind = 0;
                    // Parses the unit kind from column 7.
                    int.TryParse(mainGrid[row, 7].ToString(), out unitKind);
                    // A CPU cell showing "not synchronized" sets the flag.
                    if ((CPU == unitKind) && (m_notSelected == mainGrid[row, mainGrid.Cols.Count - 1].ToString()))
                    {
                        // Sets the flag.
                        SynchroCPU = true;
                        // Stops at the first such CPU.
                        break;
                    }
                }
            }
            // Returns the flag.
            return SynchroCPU;
        }

        // インテリジェントiOユニットサポートモジュールの場合の内蔵機能が同期化できるかのチェック
        private bool IsBuiltInFunctionOfCpu(ST_PARAM_SLOTINFO stSlotInfo)
        {
            // Filled with the main slot when one is found.
            ST_PARAM_SLOTINFO stMultiSlotUnit = null;
            // Helper for the empty-slot and main-slot tests.
            CGCParam_IntermediateParam_SlotInfoList emptyXYCalculator = new CGCParam_IntermediateParam_SlotInfoList();

            // All three must hold: the slot can take an empty-slot I/O setting, it belongs to a
            // multi-slot unit, and that unit's main slot is a CPU.
            if ((emptyXYCalculator.IsEmptySlotSettableXY(ref stSlotInfo))
             && (emptyXYCalculator.FindMainSlotOfMultiSlotUnit(stSlotInfo, m_stSlotInfoList, ref stMultiSlotUnit))
             && (CPU == stMultiSlotUnit.dwUnitKind))
            {
                // The CPU also needs a built-in I/O point count above 0.
                return (GetIOPointBuiltInFunction(stMultiSlotUnit.szUnitName) > 0);
            }

            // Not a built-in function.
            return false;
        }

        //内蔵機能点数の取得
        private UInt32 GetIOPointBuiltInFunction(string szCpuName)
        {
            // Unit profile list.
            List<Mileria.GXW3.Entity.Managed.Base.Product.ST_PROFILE_UNIT_INFO> stProfUnitInfo = new List<Mileria.GXW3.Entity.Managed.Base.Product.ST_PROFILE_UNIT_INFO>();

            //プロファイルから、指定のユニット名のIO点数を探し出す
            EntityAccessor.GetProfileUnitInfo(ref stProfUnitInfo);
            // Looks up the CPU type by name.
            int index = stProfUnitInfo.FindIndex(
            delegate(Mileria.GXW3.Entity.Managed.Base.Product.ST_PROFILE_UNIT_INFO stProfInfo)
            {
                // Compares the name without its parenthesised part.
                return GetCpuNameFromString(szCpuName) == stProfInfo.szTypeName;
            });

            // An unknown type gives 0, so IsBuiltInFunctionOfCpu returns false.
            return (index == (-1)) ? 0 : (UInt32)stProfUnitInfo[index].iIOPointBuiltInFunction;
        }

        //"型式名称(切換えベースNo)" 表記のユニット名から 括弧が以降を除外した型式名称を得る
        private string GetCpuNameFromString(string szData)
        {
            // Name without the parenthesised part.
            string szName = "";
            // Position of the first "(".
            int index = szData.IndexOf('(');
            // Index 0 (a leading "(") and -1 (none) both keep the whole string; "ABC(2)" gives
            // "ABC".
            if (0 < index)
            {
                // Text before the parenthesis.
                szName = szData.Substring(0, index);
            }
            else
            {
                // Whole string.
                szName = szData;

            }
            // Returns the name.
            return szName;
        }

        // 制御CPUと管理ユニットの同期化設定を連動させる
        private void ChangeEditMasterCpuUnit(int dwRow)
        {
            // Stays 0 unless a CPU row is touched; the built-in copy at the end depends on it.
            int cpuRow = 0;
            // Index of the synchronization column.
            int lastCol = mainGrid.Cols.Count - 1;
            // Unit kind from hidden column 7.
            bool isCpu = (CPU == Convert.ToUInt32(mainGrid[dwRow, 7].ToString()));
            // Any text except the exact synchronized string counts as not synchronized.
            bool isSelected = (m_selected == mainGrid[dwRow, lastCol].ToString());

            // 編集した行のスタイルを更新
            if (isCpu)
            {
                // A CPU keeps Combo4 or Combo3; the text is reset to one of the two exact strings.
                if (isSelected)
                {
                    // Combo4 for a synchronized CPU.
                    mainGrid.SetCellStyle(dwRow, lastCol, mainGrid.Styles["Combo4"]);
                    // Range for the same cell.
                    C1.Win.C1FlexGrid.CellRange cellRange = mainGrid.GetCellRange(dwRow, lastCol);
                    // Applies Combo4.
                    cellRange.Style = mainGrid.Styles["Combo4"];
                    // Exact text.
                    mainGrid[dwRow, lastCol] = m_selected;
                }
                else
                {
                    // Combo3 for a CPU that is not synchronized.
                    mainGrid.SetCellStyle(dwRow, lastCol, mainGrid.Styles["Combo3"]);
                    // Range for the same cell.
                    C1.Win.C1FlexGrid.CellRange cellRange = mainGrid.GetCellRange(dwRow, lastCol);
                    // Applies Combo3.
                    cellRange.Style = mainGrid.Styles["Combo3"];
                    // Exact text.
                    mainGrid[dwRow, lastCol] = m_notSelected;
                }
                // The edited CPU row.
                cpuRow = dwRow;
            }
            else
            {
                if (isSelected)
                {
                    // Combo1 for a synchronized unit.
                    mainGrid.SetCellStyle(dwRow, lastCol, mainGrid.Styles["Combo1"]);
                    // Range for the same cell.
                    C1.Win.C1FlexGrid.CellRange cellRange = mainGrid.GetCellRange(dwRow, lastCol);
                    // Applies Combo1.
                    cellRange.Style = mainGrid.Styles["Combo1"];
                    // Exact text.
                    mainGrid[dwRow, lastCol] = m_selected;
                }
                else
                {
                    // Combo2 for a unit that is not synchronized.
                    mainGrid.SetCellStyle(dwRow, lastCol, mainGrid.Styles["Combo2"]);
                    // Range for the same cell.
                    C1.Win.C1FlexGrid.CellRange cellRange = mainGrid.GetCellRange(dwRow, lastCol);
                    // Applies Combo2.
                    cellRange.Style = mainGrid.Styles["Combo2"];
                    // Exact text.
                    mainGrid[dwRow, lastCol] = m_notSelected;
                }
            }

            // 対象のCPU番号
            int cpuNo = 0;
            if (!isCpu)
            {
                // A unit's master CPU (column 6) plus 1 matches a CPU row's column 5. For example,
                // column 6 = 1 gives 2.
                cpuNo = Convert.ToInt32(mainGrid[dwRow, 6].ToString()) + 1;
            }
            else
            {
                // A CPU uses its own number from column 5.
                cpuNo = Convert.ToInt32(mainGrid[dwRow, 5].ToString());
            }

            // Switching a unit on also switches on the CPU that manages it.
            if (!isCpu && isSelected)
            {
                // ユニットを同期化対象にした場合は管理CPUも同期化対象にする
                for (int row = 2; row < mainGrid.Rows.Count; row++)
                {
                    // The target row must pass the mask, be mounted, be a CPU and carry the same
                    // number in column 5.
                    if ((null != mainGrid[row, lastCol])
                        && CheckUnitMaskSettings(row)
                        && !mainGrid[row, 1].Equals("")
                        && (cpuNo == Convert.ToInt32(mainGrid[row, 5].ToString()))
                        && (CPU == Convert.ToUInt32(mainGrid[row, 7].ToString())))
                    {
                        // The CPU is set to Combo4.
                        mainGrid.SetCellStyle(row, lastCol, mainGrid.Styles["Combo4"]);
                        // Range for the same cell.
                        C1.Win.C1FlexGrid.CellRange cellRange = mainGrid.GetCellRange(row, lastCol);
                        // Applies Combo4.
                        cellRange.Style = mainGrid.Styles["Combo4"];
                        // Synchronized text.
                        mainGrid[row, lastCol] = m_selected;
                        // The CPU row used for the built-in copy below.
                        cpuRow = row;
                    }
                }
            }
            else if (isCpu && !isSelected)
            {
                // 制御CPUを同期化対象外にした場合は管理ユニットも同期化対象外にする
                for (int row = 2; row < mainGrid.Rows.Count; row++)
                {
                    // Skips rows without a value or style.
                    if ((null != mainGrid[row, lastCol]) && (null != mainGrid.GetCellStyle(row, lastCol)))
                    {
                        // Only non-grey, mounted, non-CPU rows that pass the mask and whose master
                        // CPU + 1 equals cpuNo.
                        if ((mainGrid.Styles["None"].BackColor.Name != mainGrid.GetCellStyle(row, lastCol).BackColor.Name)
                            && CheckUnitMaskSettings(row)
                            && !mainGrid[row, 1].Equals("")
                            && (cpuNo == Convert.ToInt32(mainGrid[row, 6].ToString()) + 1)
                            && (CPU != Convert.ToUInt32(mainGrid[row, 7].ToString())))
                        {
                            // The unit is set to Combo2.
                            mainGrid.SetCellStyle(row, lastCol, mainGrid.Styles["Combo2"]);
                            // Range for the same cell.
                            C1.Win.C1FlexGrid.CellRange cellRange = mainGrid.GetCellRange(row, lastCol);
                            // Applies Combo2.
                            cellRange.Style = mainGrid.Styles["Combo2"];
                            // Not-synchronized text.
                            mainGrid[row, lastCol] = m_notSelected;
                        }
                    }
                }
            }

            // 制御CPUの内蔵機能行にも同じ設定を反映する
            if (0 != cpuRow)
            {
                // Asks the hardware where the CPU's built-in function row sits.
                IHWInfoProvider hwInfo;
                // Obtains the hardware info service.
                new ServiceProvider().ProvideService(out hwInfo);
                // Grid row minus 2 gives the slot list index, which holds on the first base: a CPU
                // on row 2 is entry 0.
                uint dwPosition = hwInfo.GetBuiltInFunctionPosition(m_stSlotInfoList[cpuRow - 2].dwUnitCode);
                // Position 0 means the CPU has no built-in function row.
                if (0 != dwPosition)
                {
                    // Copies the CPU's text to the row dwPosition below it, e.g. position 3 puts
                    // it three rows down; only the text is copied, not the style.
                    mainGrid[cpuRow + (int)dwPosition, lastCol] = mainGrid[cpuRow, lastCol].ToString();
                }
            }
        }

        #endregion

        #region 設定チェック

        // 同期化設定のエラーチェック
        public bool CheckSynchroSettingError(bool bActiveDialogueCheck)
        {
            // Reset so a passing run leaves no stale error position.
            m_errCell = 0;

            // Checks run in this order; the first failure shows its message and stops the rest.
            if (false == CheckEditLocalUnit2SettingError())
            {
                // Local network message.
                ShowMessage(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_ERR_LOCALNET);
                // Failed.
                return false;
            }
            // The master-and-local conflict shares the local network message.
            if (false == CheckEditMasterLocalSettingError())
            {
                // Local network message.
                ShowMessage(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_ERR_LOCALNET);
                // Failed.
                return false;
            }
            // At least one entry must be synchronized.
            if (false == CheckEditNoneSettingError())
            {
                // Nothing-set message.
                ShowMessage(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_ERR_NONE);
                // Failed.
                return false;
            }
            // No reserved empty slot may be synchronized.
            if (false == CheckEditSyncTargetModule())
            {
                // Sync target message.
                ShowMessage(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_ERR_SYNCTARGETMODULE);
                // Failed.
                return false;
            }
            // The master slot check only runs when bActiveDialogueCheck is true.
            if (bActiveDialogueCheck && (false == CheckEditSynchroMasterSettingSlotInfo()))
            {
                // The message shows the master slot number.
                ShowMessage(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_ERR_SYNCHROMASTER, m_SynchroMasterSlotInfo.Value.ToString());
                // Failed.
                return false;
            }

            // Program settings for the last check.
            List<ST_PARAM_PROGRAMSETTING> stProgramList = new List<ST_PARAM_PROGRAMSETTING>();
            // A failed read returns false without a message.
            if (false == GetProgramSettingList(ref stProgramList))
            {
                // Failed without a message.
                return false;
            }
            // The built-in TSN check uses one of two messages depending on bActiveDialogueCheck.
            if (false == CheckBuiltInTSNSynchroAndNetComCycleSync(stProgramList))
            {
                // Message when called from the dialog.
                if (bActiveDialogueCheck)
                {
                    // Dialog-check variant.
                    ShowMessage(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_ERR_TSN_NETCOMCYCLE_ACTIVE);
                }
                else
                {
                    // Other variant.
                    ShowMessage(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_ERR_TSN_NETCOMCYCLE);
                }
                // Failed.
                return false;
            }
            // All checks passed.
            return true;
        }

        // ローカル局のネットワークユニットが2つ以上同期化対象になっていないか
        private bool CheckEditLocalUnit2SettingError()
        {
            // Counts synchronized local network units or built-in functions.
            int localCount = 0;
            // Index into the flag list, in step with the slot list.
            int index = 0;
            // Walks the slots.
            foreach (ST_PARAM_SLOTINFO stSlotInfo in m_stSlotInfoList)
            {
                // Network units and built-in functions only.
                if (m_iParameterData.IsNetWorkUnit(stSlotInfo.szUnitName) || IsBuiltInFunctionOfCpu(stSlotInfo))
                {
                    // Only counted when the own CPU number is 1.
                    if (m_synchroEditList[index] && (STATION_KIND_LOCAL == stSlotInfo.dwStationKind) && (1 == m_ownCpuNo))
                    {
                        // Counts one more.
                        localCount++;
                    }
                }
                // The second such unit fails, with its index as the error position.
                if (1 < localCount)
                {
                    // Error position.
                    m_errCell = index;
                    // Failed.
                    return false;
                }
                // Next entry.
                index++;
            }
            // At most one found.
            return true;
        }

        // 管理局とローカル局が同時に同期化対象になっていないか
        private bool CheckEditMasterLocalSettingError()
        {
            // A synchronized unit with station kind 0 was seen.
            bool bMaster = false;
            // A synchronized unit with the local station kind was seen.
            bool bLocal = false;
            // Index in step with the slot list.
            int index = 0;
            // Walks the slots.
            foreach (ST_PARAM_SLOTINFO stSlotInfo in m_stSlotInfoList)
            {
                // Network units and built-in functions only.
                if (m_iParameterData.IsNetWorkUnit(stSlotInfo.szUnitName) || IsBuiltInFunctionOfCpu(stSlotInfo))
                {
                    // Also limited to own CPU 1.
                    if (m_synchroEditList[index] && (1 == m_ownCpuNo))
                    {
                        // Station kind 0.
                        if (0 == stSlotInfo.dwStationKind)
                        {
                            // Records kind 0.
                            bMaster = true;
                        }
                        else if (STATION_KIND_LOCAL == stSlotInfo.dwStationKind)
                        {
                            // Records local.
                            bLocal = true;
                        }
                    }
                }
                // Seeing both kinds fails at the entry that completed the pair.
                if (bMaster && bLocal)
                {
                    // Error position.
                    m_errCell = index;
                    // Failed.
                    return false;
                }
                // Next entry.
                index++;
            }
            // No conflict.
            return true;
        }

        // 同期化対象が1つもない場合はエラー
        private bool CheckEditNoneSettingError()
        {
            // Scans all 80 entries, so the list must hold at least 80.
            for (int i = 0; i < ListMax; i++)
            {
                // Any synchronized entry passes.
                if (m_synchroEditList[i])
                {
                    // Passed.
                    return true;
                }
            }
            // Fixed error position, so row 2 gets selected.
            m_errCell = 1;
            // Failed.
            return false;
        }

        // 空き設定のスロットが同期化対象になっていないか
        private bool CheckEditSyncTargetModule()
        {
            // Index into the flag list.
            int index = 0;
            // Header plus first base row.
            int gridOffset = 2;
            // Walks the slots.
            foreach (ST_PARAM_SLOTINFO stSlotInfo in m_stSlotInfoList)
            {
                // A slot reserved as empty must not be synchronized.
                if ((IO_SlotInfo_UnitSettting.Empty == stSlotInfo.dwUnitReserve) && m_synchroEditList[index])
                {
                    // Error position; the handlers add 1, giving row index + 2 + baseNo. For
                    // example, index 3 on base 0 selects row 5.
                    m_errCell = index + gridOffset - 1 + (int)stSlotInfo.dwBaseNo;
                    // Failed.
                    return false;
                }
                // Next entry.
                index++;
            }
            // No reserved slot is synchronized.
            return true;
        }

        // 同期化マスタに設定したスロットが同期化対象になっているか
        private bool CheckEditSynchroMasterSettingSlotInfo()
        {
            // Only runs when the master kind uses a slot number.
            if (!m_SynchroMasterSlotInfo.Key)
            {
                // Not applicable.
                return true;
            }

            // Master slot number.
            int index = (int)m_SynchroMasterSlotInfo.Value;
            // Entry 0 of the slot list is the CPU, so slot n is entry n + 1; slot 2 is entry 3.
            index++;
            // Slot info of the master slot.
            ST_PARAM_SLOTINFO stSlotInfo = m_stSlotInfoList[index];
            // Only units managed by CPU 0 are checked.
            if (0 != stSlotInfo.dwMasterCpu)
            {
                // Passes.
                return true;
            }
            // Only network units or built-in functions are checked.
            if (!m_iParameterData.IsNetWorkUnit(stSlotInfo.szUnitName) && !IsBuiltInFunctionOfCpu(stSlotInfo))
            {
                // Passes.
                return true;
            }
            // Units whose names contain the listed model text pass, unless the name also contains
            // "IEF".
            if (stSlotInfo.szUnitName.Contains("_RJ71EN71") || stSlotInfo.szUnitName.Contains("RJ71EN71"))
            {
                // Without the IEF marker.
                if (!stSlotInfo.szUnitName.Contains("IEF"))
                {
                    // Passes.
                    return true;
                }
            }
            // The master slot must be synchronized.
            if (!m_synchroEditList[index])
            {
                // Same row rule: slot 2 on base 0 gives m_errCell 4, and row 5 is selected.
                m_errCell = 1 + (int)stSlotInfo.dwBaseNo + index;
                // Failed.
                return false;
            }
            // Passes.
            return true;
        }

        // 内蔵機能の同期化とプログラム設定の組み合わせチェック
        private bool CheckBuiltInTSNSynchroAndNetComCycleSync(List<ST_PARAM_PROGRAMSETTING> stProgramList)
        {
            // Looks for a program with execution type 5 and event condition 5.
            int programIndex = stProgramList.FindIndex(
            delegate(ST_PARAM_PROGRAMSETTING stProgram)
            {
                // Both fields must be 5.
                return (5 == stProgram.wExecType) && (5 == stProgram.stEventData.wCondExec);
            });
            // No such program means no conflict.
            if (0 > programIndex)
            {
                // Passes.
                return true;
            }

            // Only the first built-in function slot found decides the result.
            foreach (ST_PARAM_SLOTINFO stSlotInfo in m_stSlotInfoList)
            {
                // Built-in function slot.
                if (IsBuiltInFunctionOfCpu(stSlotInfo))
                {
                    // The flag is read by the slot number, not by list position.
                    if (m_synchroEditList[(int)stSlotInfo.dwSlotNo])
                    {
                        // Error position from base and slot number.
                        m_errCell = 1 + (int)stSlotInfo.dwBaseNo + (int)stSlotInfo.dwSlotNo;
                        // Failed.
                        return false;
                    }
                    // The first built-in slot is not synchronized, so the check passes.
                    return true;
                }
            }
            // No built-in function slot.
            return true;
        }

        // メッセージ表示
        private void ShowMessage(GXW3StringID stringId)
        {
            // Caption text for every check message.
            string caption = StringResource.Instance.GetString(GXW3StringID.MSG_COMMON_CAPTION_INFO);
            // OK-only information box.
            MessageBox.Show(StringResource.Instance.GetString(stringId), caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // メッセージ表示（引数付き）
        private void ShowMessage(GXW3StringID stringId, string arg)
        {
            // Same caption.
            string caption = StringResource.Instance.GetString(GXW3StringID.MSG_COMMON_CAPTION_INFO);
            // The string-table text is used as a format with one argument.
            MessageBox.Show(string.Format(StringResource.Instance.GetString(stringId), arg), caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region 表示文字列・ショートカット

        // 表示文字列の設定
        private void ChangeCulture()
        {
            // The Title style must exist before the header range uses it.
            SetCellbuttonStyle();

            // Window title.
            this.Text = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_TITLE);
            // Check button text.
            buttonCheck.Text = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_CHECK);
            // OK button text.
            buttonOK.Text = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_OK);
            // Cancel button text.
            buttonCancel.Text = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_CANCEL);
            // Explanation label.
            InfoLbl.Text = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_EXPLANATION);

            // ヘッダー
            mainGrid[0, 0] = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_HEADER_SLOT);
            // Unit name header.
            mainGrid[0, 1] = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_HEADER_UNITNAME);
            // Control CPU header.
            mainGrid[0, 2] = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_HEADER_CONTROLCPU);
            // Station kind header.
            mainGrid[0, 3] = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_HEADER_STATIONKIND);
            // The synchronization header goes in the last column, whatever the column count.
            mainGrid[0, mainGrid.Cols.Count - 1] = StringResource.Instance.GetString(GXW3StringID.MSG_PARENT_SYNCHRONIZATIONSETTING_HEADER_SYNCHRONIZATION);
            // Whole header row.
            C1.Win.C1FlexGrid.CellRange titleRange = mainGrid.GetCellRange(0, 0, 0, mainGrid.Cols.Count - 1);
            // Applies the Title style.
            titleRange.Style = mainGrid.Styles["Title"];

            // コンテキストメニュー
            undoToolStripMenuItem.Text = StringResource.Instance.GetString(GXW3StringID.MSG_CONTEXTMENU_UNDO);
            // Redo text.
            redoToolStripMenuItem.Text = StringResource.Instance.GetString(GXW3StringID.MSG_CONTEXTMENU_REDO);
            // Cut text.
            cutToolStripMenuItem.Text = StringResource.Instance.GetString(GXW3StringID.MSG_CONTEXTMENU_CUT);
            // Copy text.
            copyToolStripMenuItem.Text = StringResource.Instance.GetString(GXW3StringID.MSG_CONTEXTMENU_COPY);
            // Paste text.
            pasteToolStripMenuItem.Text = StringResource.Instance.GetString(GXW3StringID.MSG_CONTEXTMENU_PASTE);
        }

        // ショートカットキーの設定
        private void SetShortCut()
        {
            // Keys are attached to the menu items while the key text is hidden in the menu.
            copyToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.C;
            // Hides the shortcut text.
            copyToolStripMenuItem.ShowShortcutKeys = false;
            // Ctrl+V.
            pasteToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.V;
            // Hidden.
            pasteToolStripMenuItem.ShowShortcutKeys = false;
            // Ctrl+X.
            cutToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.X;
            // Hidden.
            cutToolStripMenuItem.ShowShortcutKeys = false;
            // Ctrl+Z.
            undoToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Z;
            // Hidden.
            undoToolStripMenuItem.ShowShortcutKeys = false;
            // Ctrl+Y.
            redoToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Y;
            // Hidden.
            redoToolStripMenuItem.ShowShortcutKeys = false;
        }

        #endregion

        #region 通知

        // 同期化マスタ設定種別の更新通知
        public void UpdatedSynchroMasterSettingKind(ParamEventArgs args)
        {
            // Parameters of any other type are ignored.
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            // Only a UInteger parameter is used.
            if (null != param)
            {
                // Starts at 1, so a failed read disables the master slot check.
                uint dwKind = 1;
                // Reads the new kind.
                param.GetUInteger(ref dwKind);
                // Same rule as GetEntitySynchroMasterSlotInfo: kind 1 ignores the slot number.
                bool isKindReadSlotNo = ((1 == dwKind) ? false : true);
                // Only the Key changes; the slot number is kept.
                m_SynchroMasterSlotInfo = new KeyValuePair<bool, uint>(isKindReadSlotNo, m_SynchroMasterSlotInfo.Value);
            }
        }

        // 同期化マスタ設定スロットNoの更新通知
        public void UpdatedSynchroMasterSettingSlotNo(ParamEventArgs args)
        {
            // Other parameter types are ignored.
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            // Only a UInteger parameter is used.
            if (null != param)
            {
                // Stays 0 if the read fails.
                uint dwSlotNo = 0;
                // Reads the new slot number.
                param.GetUInteger(ref dwSlotNo);
                // Only the Value changes; the Key is kept.
                m_SynchroMasterSlotInfo = new KeyValuePair<bool, uint>(m_SynchroMasterSlotInfo.Key, dwSlotNo);
            }
        }

        #endregion

        // 非表示列の幅設定
        protected void SetHideColsWidth(ref C1.Win.C1FlexGrid.C1FlexGrid flexGrid)
        {
            // Zero width hides the data columns 5–9, which the logic still reads; only column 10
            // is shown after them.
            flexGrid.Cols[5].Width = 0;
            // Master CPU column hidden.
            flexGrid.Cols[6].Width = 0;
            // Unit kind column hidden.
            flexGrid.Cols[7].Width = 0;
            // Station kind column hidden.
            flexGrid.Cols[8].Width = 0;
            // Own-CPU column hidden.
            flexGrid.Cols[9].Width = 0;
        }
    }
}
