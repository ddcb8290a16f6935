/*
 * Hosts the editor for the multi-CPU settings: Initialize finds the MultiCpuSettings child of the
 * given element, builds its parameter groups, creates one parts editor from the first parts-editor
 * entry, and shows the first group. The parts editor reports value changes through the
 * event-transfer object. The UpdateComAreaSizeSettingNo1 to No4 handlers check each new
 * communication-area size against the other three cached sizes and revert the cell when the total
 * goes over the limit. While the asynchronous-intermittent row is read-only, Undo and Redo drop
 * that row's edits. An IOAssignmentEditorControl passed to SetIOAssignmentInfo supplies the CPU
 * count, which decides which area cells stay enabled, and most public getters return zero or false
 * when the MCpu node is not valid.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;

using Mileria.GXW3.Utility.Managed.Parameter;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;
#endregion

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// マルチCPU編集コントロールクラス
    /// </summary>
    public partial class MultiCpuEditor : Mileria.GXW3.WorkWindow.Parameter.Common.EditorControl
    {
        #region Private Member
#pragma warning disable 414
        /// <summary>
        /// ELEMENT ID
        /// </summary>
        private ulong m_llDataElementID;
        /// <summary>
        /// Supplies the CPU count to RestoreDefault and UpdateCpuPeriodicComUseValidity; it stays
        /// null until SetIOAssignmentInfo is called, and both methods return without doing anything
        /// while it is null.
        /// </summary>
        private IOAssignmentEditorControl m_IOAssignmentEditorControl;
#pragma warning restore 414
        /// <summary>
        /// エンティティアクセサ
        /// </summary>
        private EntityAccessor m_EntityAccessor;

        /// <summary>
        /// 各CPU通信エリアサイズ
        /// </summary>
        private uint[] m_ComAreaSizeSetting;

        #region Contoext menu item
        /// <summary>
        /// Context menu for the grid area; its items and click handlers are built by hand in the
        /// constructor, not in InitializeComponent, and ShowContextMenu decides which side of the
        /// cursor it opens on.
        /// </summary>
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
#pragma warning disable 169
        /// <summary>
        /// Container created in InitializeComponent and released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
#pragma warning restore 169
        #endregion

        #endregion

        #region 定数

        /// <summary>
        /// 各CPU通信エリアサイズ設定(No.1)
        /// </summary>
        private const uint NID_MCpu_ComAreaSizeSetting_No1 = 0x00003330;

        /// <summary>
        /// 各CPU通信エリアサイズ設定(No.2)
        /// </summary>
        private const uint NID_MCpu_ComAreaSizeSetting_No2 = 0x00003331;

        /// <summary>
        /// 各CPU通信エリアサイズ設定(No.3)
        /// </summary>
        private const uint NID_MCpu_ComAreaSizeSetting_No3 = 0x00003332;

        /// <summary>
        /// 各CPU通信エリアサイズ設定(No.4)
        /// </summary>
        private const uint NID_MCpu_ComAreaSizeSetting_No4 = 0x00003333;

        /// <summary>
        /// CPU台数
        /// </summary>
        private const uint NID_MCpu_CpuCount = 0x0000 + 0x345B;

        /// <summary>
        /// Item ID reported to ChangeValiableItem in SetCellInvalidCpuPeriodicComUse before the
        /// communication-area cells are re-evaluated against the CPU count.
        /// </summary>
        private const uint IID_MCpu_CpuCount = 0x0000 + 0x2AF9;

        /// <summary>
        /// 非同期間欠処理 (ラダーシーケンスユニット)
        /// </summary>
        private const uint NID_MCpu_AdjustUnitSyncFuncSetting = 0x3300 + 0x0094;

        /// <summary>
        /// 非同期間欠処理 (UnitFB)
        /// </summary>
        private const uint IID_MCpu_AdjustUnitSyncFuncSetting = 0x0000 + 0x2BC5;

        /// <summary>
        /// Item IDs paired with the NID_MCpu_ComAreaSizeSetting_No1 to No4 node IDs;
        /// SetComAreaSetting uses the node ID to find the cell and the item ID to report the change
        /// to the item controller.
        /// </summary>
        private const uint IID_MCpu_ComAreaSizeSetting_No1 = 0x0000 + 0x2B61;

        private const uint IID_MCpu_ComAreaSizeSetting_No2 = 0x0000 + 0x2B62;

        private const uint IID_MCpu_ComAreaSizeSetting_No3 = 0x0000 + 0x2B63;

        private const uint IID_MCpu_ComAreaSizeSetting_No4 = 0x0000 + 0x2B64;

        /// <summary>
        /// CONVERT coefficient
        /// </summary>
        private const uint COEFFICIENT = 1024;

        /// <summary>
        /// COMAREA allowed maximum size of
        /// </summary>
        private const uint COMAREA_MAX_SIZE = 24;

        /// <summary>
        /// CPUバッファメモリ設定
        /// </summary>
        public const uint IID_MCpu_CpuBufferMemorySetting = 0x0000 + 0x2B65;

        #endregion

        #region Contoext menu item
        /// <summary>
        /// Creates the component container that Dispose releases and sets font-based auto scaling;
        /// the constructor calls it before the context menu is built.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="EventTransfer">イベント転送クラスのインスタンス</param>
        public MultiCpuEditor(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            // Allocated first, so the four cached sizes start at zero; they stay zero unless
            // Initialize reads them from the screen.
            m_ComAreaSizeSetting = new uint[4];
            this.InitializeComponent();
            #region Context menu
            // ** ** ** ** コンテキストメニュークラスを生成する。
            OKButton.Visible = false;
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            // The menu is attached to the grid host panel, so a right click there opens it through
            // the normal WinForms ContextMenuStrip behaviour; ShowContextMenu can also open it at
            // a given point.
            this.FlexGrid_PosCtrl.ContextMenuStrip = this.contextMenuStrip;
            //
            // contextMenuStrip
            //
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                this.undoToolStripMenuItem,
                                this.redoToolStripMenuItem,
                                this.toolStripSeparator,
                                this.cutToolStripMenuItem,
                                this.copyToolStripMenuItem,
                                this.pasteToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(153, 142);
            // Each time the menu is about to appear, the Opening handler resets every item's
            // Enabled state from CanUndo, CanRedo, CanCopy, CanCut and CanPaste.
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            //
            // undoToolStripMenuItem
            //
            this.undoToolStripMenuItem.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("Mileria.GXW3.Dialog.SystemParameterDialog._Image.Undo.bmp"));
            // Fuchsia pixels in the bitmap are drawn transparent. The bitmap comes from an
            // embedded manifest resource; if that name is not found, the stream is null and the
            // Bitmap constructor throws, so constructing the editor fails.
            this.undoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.undoToolStripMenuItem.Text = StringResource.Instance.GetString(GXW3StringID.AAA_UNDO_STRINGTABLEID_ID);
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            //
            // redoToolStripMenuItem
            //
            this.redoToolStripMenuItem.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("Mileria.GXW3.Dialog.SystemParameterDialog._Image.Redo.bmp"));
            this.redoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.redoToolStripMenuItem.Text = StringResource.Instance.GetString(GXW3StringID.AAA_REDO_STRINGTABLEID_ID);
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            //
            // toolStripSeparator
            //
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(149, 6);
            //
            // cutToolStripMenuItem
            //
            this.cutToolStripMenuItem.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("Mileria.GXW3.Dialog.SystemParameterDialog._Image.Cut.bmp"));
            this.cutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.cutToolStripMenuItem.Text = StringResource.Instance.GetString(GXW3StringID.AAA_CUT_STRINGTABLEID_ID);
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            //
            // copyToolStripMenuItem
            //
            this.copyToolStripMenuItem.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("Mileria.GXW3.Dialog.SystemParameterDialog._Image.Copy.bmp"));
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copyToolStripMenuItem.Text = StringResource.Instance.GetString(GXW3StringID.AAA_COPY_STRINGTABLEID_ID);
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            //
            // pasteToolStripMenuItem
            //
            this.pasteToolStripMenuItem.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("Mileria.GXW3.Dialog.SystemParameterDialog._Image.Paste.bmp"));
            this.pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pasteToolStripMenuItem.Text = StringResource.Instance.GetString(GXW3StringID.AAA_PASTE_STRINGTABLEID_ID);
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // ResumeLayout(false) ends the batch started by SuspendLayout without forcing an
            // immediate layout pass.
            this.contextMenuStrip.ResumeLayout(false);
            #endregion
        }

        /// <summary>
        /// Default Value チェック
        /// </summary>
        /// <param name="itemID"></param>
        /// <returns></returns>
        public bool IsDefaultValue(uint itemID)
        {
            // Fetches the full parameter list from the parts editor on each call and returns the
            // default flag of the first item whose ItemID equals itemID; itemID is expected to
            // match an item in that list.
            List<ParameterItemInfo> list;

            (m_BaseEditorCtrl as IBaseEditorControl).GetParameterInfo(out list);
            return list.Find(item =>
            {
                return itemID == item.ItemID;
            }).IsDefaultValue();
        }

        /// <summary>
        /// ステップパラメータをデフォルト値に戻す。
        /// </summary>
        public void RestoreDefault()
        {
            // RestoreDefault needs the CPU count from the IO assignment editor, so nothing is
            // restored until SetIOAssignmentInfo has supplied one.
            if (m_IOAssignmentEditorControl == null)
            {
                return;
            }

            // The CPU count is applied before the active group's values are reset to their
            // defaults.
            SetCpuCount(m_IOAssignmentEditorControl.GetMultiCpuNum());

            ((IBaseEditorControl)m_BaseEditorCtrl).RestoreDefaultValue(this.m_stActiveGroup.wGroupID);
        }

        /// <summary>
        /// Initialize処理
        /// </summary>
        /// <param name="llDataElementID">初期化するパラメータのDataElementID</param>
        /// <returns>処理結果 true=出来た
        public override bool Initialize(ulong llDataElementID)
        {
            // MultiCpuSettingsの下にParameterDataがぶら下がっている。
            var ilMultiCpu = new Mileria.GXW3.Entity.Managed.EntityProvider().FindElement(llDataElementID);
            // The caller passes a parent element, but the editor always works on its
            // MultiCpuSettings child. That child's ID is used by every later step: group lookup,
            // parts editor creation, event registration and CanSetMultiCpuSettings.
            ilMultiCpu = ilMultiCpu.FindChild("MultiCpuSettings");
            m_llDataElementID = ilMultiCpu.Id;

            // グループ情報作成
            if (!this.CreateGroupInfo(m_llDataElementID))
            {
                // Each setup step returns false on failure, and Initialize stops at the first one;
                // later steps such as the event registration in PreparePartsEditors are then not
                // done.
                return false;
            }
            // パラメータグループ設定
            if (!this.DisplayParameterGroup())
            {
                return false;
            }
            // パーツエディタ設定
            if (!this.PreparePartsEditors(m_llDataElementID))
            {
                return false;
            }

            // DisplayParameterData reads m_stActiveGroup.dwJumpRow, so the first group must be
            // made active before it runs; with no groups at all, Initialize fails.
            if (0 < this.m_stGroupArray.Count)
            {
                // フィールドにアクティブグループをセット
                this.m_stActiveGroup = this.m_stGroupArray[0];
            }
            else
            {
                return false;
            }

            // パラメータデータ設定
            if (!this.DisplayParameterData(this.m_stActiveGroup.wGroupID))
            {
                return false;
            }

            // CustomizeParamTreeView selects Nodes[0], so it depends on DisplayParameterGroup
            // having filled the tree.
            this.CustomizeParamTreeView();
            this.UpdateParameterTreeStatus();

            m_EntityAccessor = new EntityAccessor();
            m_EntityAccessor.ConnectEntity(m_llDataElementID, "");

            // When the MCpu node is not valid, initialization still succeeds, but the cached sizes
            // stay zero and the size handlers return early.
            if (!CanSetMultiCpuSettings())
            {
                return true;
            }

            // The cache holds screen values multiplied by COEFFICIENT: a cell showing 8 is stored
            // as 8 * 1024 = 8192.
            m_ComAreaSizeSetting[0] = GetUIntegerValue(NID_MCpu_ComAreaSizeSetting_No1) * COEFFICIENT;
            m_ComAreaSizeSetting[1] = GetUIntegerValue(NID_MCpu_ComAreaSizeSetting_No2) * COEFFICIENT;
            m_ComAreaSizeSetting[2] = GetUIntegerValue(NID_MCpu_ComAreaSizeSetting_No3) * COEFFICIENT;
            m_ComAreaSizeSetting[3] = GetUIntegerValue(NID_MCpu_ComAreaSizeSetting_No4) * COEFFICIENT;
            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// グループ情報クラスを作成
        /// </summary>
        /// <param name="llElementID">パラメータのDataElementID</param>
        /// <returns>処理結果 true = できた
        private bool CreateGroupInfo(ulong llElementID)
        {
            // Connects a new parameter accessor to the element and clears m_stGroupArray, so
            // groups from an earlier call never remain. It then resolves the unit name and asks
            // for that unit's groups under the fixed name MultiCpu.
            ParameterDataAccessor pda = new ParameterDataAccessor();

            if (!pda.ConnectParameterData(llElementID))
            {
                return false;
            }

            // ユニットNodeIDの取得
            m_stGroupArray.Clear();
            String UnitName;
            // GetUnitName is called on the EntityAccessor type with the element ID; if it fails,
            // group creation fails.
            if (!EntityAccessor.GetUnitName(llElementID, out UnitName))
            {
                return false;
            }

            return pda.GetGroupInfo(UnitName, "MultiCpu", ref this.m_stGroupArray);
        }

        /// <summary>
        /// パラメータツリーの見た目を調整する。
        /// </summary>
        private void CustomizeParamTreeView()
        {
            // Scrolling is turned off while the first node is selected and brought into view, then
            // turned back on. Nodes[0] throws ArgumentOutOfRangeException if the tree has no
            // nodes.
            TreeView_Parameter.Scrollable = false;
            // With HideSelection off, the selected node stays highlighted when the tree loses
            // focus.
            TreeView_Parameter.HideSelection = false;
            TreeView_Parameter.SelectedNode = TreeView_Parameter.Nodes[0];
            TreeView_Parameter.Nodes[0].EnsureVisible();
            TreeView_Parameter.Scrollable = true;
        }

        /// <summary>
        /// パラメータ表示のセットアップとエンティティノードの値を画面に反映する。
        /// </summary>
        /// <param name="wGroupID">パラメータグループID</param>
        /// <returns>処理結果 true=出来た
        protected override bool DisplayParameterData(ushort wGroupID)
        {
            // Shows the given group in the parts editor and moves the cursor to the jump row of
            // m_stActiveGroup, not of wGroupID, so the two must refer to the same group; the
            // method always reports success.
            IBaseEditorControl ctrl = m_BaseEditorCtrl as IBaseEditorControl;
            ctrl.SwitchingShowGroup(wGroupID, true);
            ctrl.JumpCursor(this.m_stActiveGroup.dwJumpRow);
            return true;
        }

        /// <summary>
        /// カーソルを移動させる
        /// </summary>
        /// <param name="dwColumn">カラム</param>
        /// <param name="dwHorizontal">行番号</param>
        protected override void JumpCursor(uint dwColumn, uint dwHorizontal)
        {
            IBaseEditorControl ctrl = m_BaseEditorCtrl as IBaseEditorControl;

            // Only dwHorizontal is passed on, as the row for the parts editor's single-argument
            // JumpCursor.
            ctrl.JumpCursor(dwHorizontal);
        }

        /// <summary>
        /// パーツエディタを準備する。
        /// </summary>
        /// <param name="llDataElementID">編集パラメータのDataElementID</param>
        /// <returns>処理結果 true=出来た</returns>
        protected override bool PreparePartsEditors(ulong llDataElementID)
        {
            // モジュール情報の取得
            ParameterDataAccessor pda = new ParameterDataAccessor();

            // Parts-editor information is read from the same element's parameter data; a failed
            // connection, a failed read or an empty list each fail initialization.
            if (!pda.ConnectParameterData(llDataElementID))
            {
                return false;
            }

            List<ST_PARTSEDITOR_INFO> stPartsEditorInfoList = new List<ST_PARTSEDITOR_INFO>();
            if (!pda.GetPartsEditorInfo(ref stPartsEditorInfoList))
            {
                return false;
            }
            if (stPartsEditorInfoList.Count == 0)
            {
                return false;
            }
            //印刷が出来ない様にクラス名を書き換える。
            ST_PARTSEDITOR_INFO editorinfo = stPartsEditorInfoList[0];
            // The first entry is taken out, changed through ref and stored back at index 0, so the
            // list holds the changed class name before the editor object is created from it.
            ChangeToPrintBaseEditorClassName(ref editorinfo);
            stPartsEditorInfoList[0] = editorinfo;
            // ベースエディタの作成
            m_BaseEditorCtrl = CommonFunction.CreatePartsEditorObject(stPartsEditorInfoList[0], m_EventTransferInstance);
            // A null editor means the class could not be created; the method fails before anything
            // is registered with the event-transfer object.
            if (m_BaseEditorCtrl == null)
            {
                return false;
            }

            // 個別編集コントロールの設置
            FlexGrid_PosCtrl.Controls.Add(m_BaseEditorCtrl);
            // The base editor becomes a child of the grid host panel and is shown there.
            m_BaseEditorCtrl.Visible = true;

            //Srore to the library.
            m_EventTransferInstance.AddEventLibrary(llDataElementID);
            // The element is added to the event library, the notify-node list and the menu
            // handlers before any SetEvent or SetNotify call is made for it.
            m_EventTransferInstance.AddNotifyNode(llDataElementID);
            m_EventTransferInstance.AddMenuHandler(llDataElementID);

            //コントロールのイベント登録
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateData, new EventFuncVoid(UpdateData));                                      //編集中データの全更新
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateGuidance, new EventFuncString(UpdateGuidance));                   //ガイダンスの更新
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ChgTreeSelection, new EventFuncUInt16(ChangeTreeSelection));           //ツリーの選択ノードの変更
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Reinitialize, new EventFuncVoid(Reinitialize));                   //パーツエディタの再設定
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateTreeStatus, new EventFuncVoid(UpdateParameterTreeStatus));    //ツリーのステータス更新
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ShowContextMenu, new EventFuncPoint(ShowContextMenu));                        //ポップアップメニューを表示
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.RegistOperationData, new EventFuncOPData(RegistOperationData));          //UIの編集データを登録（再編集用）
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateParameterTree, new EventFuncUInt32List(UpdateParameterTree));       //ツリービューの表示を更新（実データのイベント通知に伴うGUIの更新）
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ActiveParameter, new EventFuncParamArgs(ActiveParameter));                   //コントロールの有効無効を切り替える(進捗状況表示中などのタイミングで使用）
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Copy, new EventFuncVoid(Copy));                                        //パラメータ名称のコピー
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Paste, new EventFuncVoid(Paste));                                      //パラメータ名称のペースト
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Cut, new EventFuncVoid(Cut));                                          //パラメータ名称のカット
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Undo, new EventFuncVoid(Undo));                                                  //アンドゥ実行
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Redo, new EventFuncVoid(Redo));                                                  //リドゥ実行
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.GetParent, new EventFuncParamArgs(GetParent));                               //親オブジェクトの取得

            /* 数値入力パーツエディタの値通知ハンドラ登録 */
            m_EventTransferInstance.SetNotify(llDataElementID, NID_MCpu_ComAreaSizeSetting_No1, UpdateComAreaSizeSettingNo1);
            // Value-change notifications for the four area-size nodes and the
            // periodic-communication flag go to the handlers below, each keyed by this element ID
            // plus the node ID.
            m_EventTransferInstance.SetNotify(llDataElementID, NID_MCpu_ComAreaSizeSetting_No2, UpdateComAreaSizeSettingNo2);
            m_EventTransferInstance.SetNotify(llDataElementID, NID_MCpu_ComAreaSizeSetting_No3, UpdateComAreaSizeSettingNo3);
            m_EventTransferInstance.SetNotify(llDataElementID, NID_MCpu_ComAreaSizeSetting_No4, UpdateComAreaSizeSettingNo4);
            m_EventTransferInstance.SetNotify(llDataElementID, NID.MCpu_CpuPeriodicComUse_Validity, UpdateCpuPeriodicComUseValidity);

            ((Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleParameterControl)m_BaseEditorCtrl).InitializeControl(llDataElementID, "MultiCpu");
            // At this point the editor exists, every event and notification above is registered
            // for the element, and the control has been initialized under the MultiCpu key; the
            // cast just before requires the base editor to be a SimpleParameterControl, as several
            // later methods also assume.
            return true;
        }
        #region コンボボックスアンドゥ処理

        /// <summary>
        /// アンドゥ実行（非同期間欠処理の行が読み取り専用の場合はその行の編集を除外する）
        /// </summary>
        public override void Undo()
        {
            // When the MCpu node is not valid, undo does nothing, not even the base behaviour.
            if (CanSetMultiCpuSettings() == false)
            {
                return;
            }

            OperationData ResultOpData = null;
            OperationData OpData = null;
            // The asynchronous-intermittent row is found by node ID; this method replaces the base
            // undo only while that row is read-only.
            ParameterItemInfo UnitFBSettingItemInfo = ((SimpleParameterControl)this.m_BaseEditorCtrl).GetItemInfo_NodeID(NID_MCpu_AdjustUnitSyncFuncSetting);
            if (UnitFBSettingItemInfo.ReadOnly == false)
            {
                base.Undo();
                return;
            }

            // 編集ステップが無くなるか、UnitFB編集行以外の編集データが出るまで繰り返し
            int Count;
            // Undo steps are taken one at a time. Count starts at the number of edits in the step
            // and drops by one for each edit on the read-only row, so a step made only of such
            // edits ends at zero and is passed over. Example: a step with three edits, one of them
            // on that row, leaves Count at 2 and ends the loop.
            do
            {
                OpData = null;
                m_UndoInfoCtrl.Undo(ref OpData);
                if (OpData == null)
                {
                    break;
                }
                Count = OpData.Count;
                foreach (EdittingData editData in OpData)
                {
                    if (UnitFBSettingItemInfo.DispRow == editData.Row)
                    {
                        Count--;
                    }
                }
            } while (Count <= 0);

            // OpData is null only when the undo history ran out. Otherwise a copy of the step
            // without the read-only row's edits is replayed; in the example above, two of the
            // three edits are restored.
            if (OpData != null)
            {
                ResultOpData = new OperationData();
                ResultOpData.EditorControl = OpData.EditorControl;
                ResultOpData.EditGroup = OpData.EditGroup;
                ResultOpData.Capacity = OpData.Capacity;
                ResultOpData.IsUndo = OpData.IsUndo;
                foreach (EdittingData editData in OpData)
                {
                    if (UnitFBSettingItemInfo.DispRow != editData.Row)
                    {
                        ResultOpData.Add(editData);
                    }
                }
                RestoreEditOperation(ResultOpData);
            }
        }

        #endregion
        
        #region コンボボックスリドゥ処理

        /// <summary>
        /// リドゥ実行（非同期間欠処理の行が読み取り専用の場合はその行の編集を除外する）
        /// </summary>
        public override void Redo()
        {
            // Mirror of Undo that uses the redo history: same MCpu check, same read-only test, and
            // the same skipping and filtering of the asynchronous-intermittent row.
            if (CanSetMultiCpuSettings() == false)
            {
                return;
            }

            OperationData ResultOpData = null;
            OperationData OpData = null;
            ParameterItemInfo UnitFBSettingItemInfo = ((SimpleParameterControl)this.m_BaseEditorCtrl).GetItemInfo_NodeID(NID_MCpu_AdjustUnitSyncFuncSetting);
            if (UnitFBSettingItemInfo.ReadOnly == false)
            {
                base.Redo();
                return;
            }

            // 編集ステップが無くなるか、UnitFB編集行以外の編集データが出るまで繰り返し
            int Count;
            // A redo step made only of edits on the read-only row is passed over; the first step
            // with any other edit ends the loop.
            do
            {
                OpData = null;
                m_UndoInfoCtrl.Redo(ref OpData);
                if (OpData == null)
                {
                    break;
                }
                Count = OpData.Count;
                foreach (EdittingData editData in OpData)
                {
                    if (UnitFBSettingItemInfo.DispRow == editData.Row)
                    {
                        Count--;
                    }
                }
            } while (Count <= 0);

            if (OpData != null)
            {
                ResultOpData = new OperationData();
                ResultOpData.EditorControl = OpData.EditorControl;
                ResultOpData.EditGroup = OpData.EditGroup;
                ResultOpData.Capacity = OpData.Capacity;
                ResultOpData.IsUndo = OpData.IsUndo;
                foreach (EdittingData editData in OpData)
                {
                    if (UnitFBSettingItemInfo.DispRow != editData.Row)
                    {
                        ResultOpData.Add(editData);
                    }
                }
                RestoreEditOperation(ResultOpData);
            }
        }

        /// <summary>
        /// CPU common area#1が更新された際にCALLされる
        /// </summary>
        public void UpdateComAreaSizeSettingNo1(ParamEventArgs args)
        {
            if (CanSetMultiCpuSettings() == false)
            {
                return;
            }

            // The notified value plus the other three cached entries is compared with
            // COMAREA_MAX_SIZE * COEFFICIENT = 24 * 1024 = 24576.
            uint value = GetUIntegerValue(args);
            if (value + m_ComAreaSizeSetting[1] + m_ComAreaSizeSetting[2] + m_ComAreaSizeSetting[3] > COMAREA_MAX_SIZE * COEFFICIENT)
            {
                // Example: cached No2 to No4 are 8192, 8192 and 4096 (20480 together). A notified
                // 5000 gives 25480 > 24576, so the message appears, the cell is set back to the
                // cached No1 value divided by 1024, and the cache keeps its old entry.
                ShowMessage();
                value = m_ComAreaSizeSetting[0];
                SetComAreaSetting(NID_MCpu_ComAreaSizeSetting_No1, IID_MCpu_ComAreaSizeSetting_No1, value / COEFFICIENT);
            }
            // When the total fits, the cache takes the notified value, and the other three
            // handlers use it in their own sums.
            this.m_ComAreaSizeSetting[0] = value;
        }

        /// <summary>
        /// CPU common area#2が更新された際にCALLされる
        /// </summary>
        public void UpdateComAreaSizeSettingNo2(ParamEventArgs args)
        {
            // Same check as for No1, with slot 1 as the updated slot and slots 0, 2 and 3 as the
            // others; on rejection the cell is reset from slot 1.
            if (CanSetMultiCpuSettings() == false)
            {
                return;
            }

            uint value = GetUIntegerValue(args);
            if (value + m_ComAreaSizeSetting[0] + m_ComAreaSizeSetting[2] + m_ComAreaSizeSetting[3] > COMAREA_MAX_SIZE * COEFFICIENT)
            {
                ShowMessage();
                value = m_ComAreaSizeSetting[1];
                SetComAreaSetting(NID_MCpu_ComAreaSizeSetting_No2, IID_MCpu_ComAreaSizeSetting_No2, value / COEFFICIENT);
            }
            this.m_ComAreaSizeSetting[1] = value;
        }

        /// <summary>
        /// CPU common area#3が更新された際にCALLされる
        /// </summary>
        public void UpdateComAreaSizeSettingNo3(ParamEventArgs args)
        {
            // Same check as for No1, with slot 2 as the updated slot and slots 0, 1 and 3 as the
            // others; on rejection the cell is reset from slot 2.
            if (CanSetMultiCpuSettings() == false)
            {
                return;
            }

            uint value = GetUIntegerValue(args);
            if (value + m_ComAreaSizeSetting[0] + m_ComAreaSizeSetting[1] + m_ComAreaSizeSetting[3] > COMAREA_MAX_SIZE * COEFFICIENT)
            {
                ShowMessage();
                value = m_ComAreaSizeSetting[2];
                SetComAreaSetting(NID_MCpu_ComAreaSizeSetting_No3, IID_MCpu_ComAreaSizeSetting_No3, value / COEFFICIENT);
            }
            this.m_ComAreaSizeSetting[2] = value;
        }

        /// <summary>
        /// CPU common area#4が更新された際にCALLされる
        /// </summary>
        public void UpdateComAreaSizeSettingNo4(ParamEventArgs args)
        {
            // Same check as for No1, with slot 3 as the updated slot and slots 0, 1 and 2 as the
            // others; on rejection the cell is reset from slot 3.
            if (CanSetMultiCpuSettings() == false)
            {
                return;
            }

            uint value = GetUIntegerValue(args);
            if (value + m_ComAreaSizeSetting[0] + m_ComAreaSizeSetting[1] + m_ComAreaSizeSetting[2] > COMAREA_MAX_SIZE * COEFFICIENT)
            {
                ShowMessage();
                value = m_ComAreaSizeSetting[3];
                SetComAreaSetting(NID_MCpu_ComAreaSizeSetting_No4, IID_MCpu_ComAreaSizeSetting_No4, value / COEFFICIENT);
            }

            this.m_ComAreaSizeSetting[3] = value;
        }

        /// <summary>
        /// CPU周期通信使用の有効/無効が更新された時にCALLされる
        /// </summary>
        public void UpdateCpuPeriodicComUseValidity(ParamEventArgs args)
        {
            // Without the IO assignment editor there is no CPU count, so the change is ignored;
            // unlike the size handlers, this one does not check CanSetMultiCpuSettings.
            if (m_IOAssignmentEditorControl == null)
            {
                return;
            }

            bool value = GetBoolValue(args);
            // The new flag and the current CPU count together decide which area-size cells stay
            // enabled.
            SetCellInvalidCpuPeriodicComUse(value, m_IOAssignmentEditorControl.GetMultiCpuNum());
        }

        #endregion
        
        #region コンテキストメニュー

        /// <summary>
        /// コンテキストメニュー表示時に各メニューの活性状態を変更します。
        /// </summary>
        /// <param name="sender">依頼元</param>
        /// <param name="e">イベント情報</param>
        private void contextMenuStrip_Opening(System.Object sender, System.EventArgs e)
        {
            // ** 活性状態を変更する。
            this.undoToolStripMenuItem.Enabled = this.CanUndo(); // アンドゥ
            this.redoToolStripMenuItem.Enabled = this.CanRedo(); // リドゥ
            this.copyToolStripMenuItem.Enabled = this.CanCopy(); // コピー
            this.cutToolStripMenuItem.Enabled = this.CanCut(); // カット
            this.pasteToolStripMenuItem.Enabled = this.CanPaste(); // ペースト
        }

        #region コンテキストメニューのクリックハンドラ関数
        /// <summary>
        /// The menu click handlers call the same Undo and Redo overrides as the event-transfer
        /// events, so the read-only-row filtering also applies to menu use.
        /// </summary>
        private void undoToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Undo();
        }
        private void redoToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Redo();
        }
        private void copyToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Copy();
        }
        private void cutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Cut();
        }
        private void pasteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Paste();
        }
        #endregion


        // ### CPU周期通信使用の有効/無効用関数追加 2011/05/16
        public void SetIOAssignmentInfo(IOAssignmentEditorControl ctrl)
        {
            // Stores the IO assignment editor that RestoreDefault and
            // UpdateCpuPeriodicComUseValidity get the CPU count from; passing null makes both do
            // nothing again.
            m_IOAssignmentEditorControl = ctrl;
        }

        public IOAssignmentEditorControl GetIOAssignmentInfo()
        {
            return m_IOAssignmentEditorControl;
        }

        /// <summary>
        /// ダーティ情報を取得する。
        /// このメソッドは変数テーブルの内容を元にダーティの判別を行います。
        /// </summary>
        /// <returns>true:dirty / false:not dirty</returns>
        public bool IsModified()
        {
            // The dirty state comes entirely from the parts editor; this editor keeps no
            // modification flag of its own.
            return ((IBaseEditorControl)this.m_BaseEditorCtrl).IsModified();
        }

        /// <summary>
        /// ポップアップメニュー要求イベントのハンドラ
        /// PartsEditorから呼び出される
        /// </summary>
        /// <param name="MousePoint">メニューを表示するマウス座標</param>
        public void ShowContextMenu(Point MousePoint)
        {
            //      コンテキストメニューが出る座標から、選択しているモニタに
            //      表示するのを、はみ出さないかを調べる。
            bool ilResult = true;
            // Only the horizontal position is tested: the first screen whose X range contains the
            // point decides, and if no screen contains it the menu opens to the right. Example: a
            // screen at X 0 with width 1920, a point at X 1800 and a menu 153 wide give 1953 >=
            // 1919, so the menu opens to the left.
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.Bounds.X <= MousePoint.X && screen.Bounds.X + screen.Bounds.Width - 1 >= MousePoint.X)
                {
                    if (MousePoint.X + contextMenuStrip.Bounds.Width >= screen.Bounds.X + screen.Bounds.Width - 1)
                    {
                        ilResult = false;
                    }
                    break;
                }
            }
            //      コンテキストメニューを表示する。はみ出す時は表示方向を逆にする。
            if (ilResult)
            {
                contextMenuStrip.Show(MousePoint, ToolStripDropDownDirection.Right);
            }
            else
            {
                contextMenuStrip.Show(MousePoint, ToolStripDropDownDirection.Left);
            }
        }

        #endregion CONTEXTMENU


        // ### 2014.06.24 親オブジェクト取得関数追加 ###
        #region 親オブジェクト取得処理
        /// <summary>
        /// 自身を親パラメータに返す処理
        /// </summary>
        /// <param name="Arg">親パラメータの参照渡し</param>
        protected void GetParent(ParamEventArgs Arg)
        {
            // Answers the GetParent event by putting this editor into the argument's Object.
            Arg.Object = this;
        }
        #endregion
        // --------------------------------------

        #endregion

        #region User defined

        public bool CanSetMultiCpuSettings()
        {
            // A new accessor is connected on every call, so the answer reflects the entity at that
            // moment; a failed connection counts as not valid.
            EntityAccessor acc = new EntityAccessor();
            if (!acc.ConnectEntity(m_llDataElementID, ""))
            {
                return false;
            }
            return acc.IsNodeValidity(NID.MCpu);
        }

        /// <summary>
        /// CPU周期通信使用の有効/無効とCPU台数に応じて通信エリアサイズのセルを無効化する
        /// </summary>
        /// <param name="isValid">CPU周期通信使用の有効/無効</param>
        /// <param name="cpuCount">CPU台数</param>
        private void SetCellInvalidCpuPeriodicComUse(bool isValid, uint cpuCount)
        {
            // These node IDs come from NID rather than the local constants; their order gives each
            // cell its CPU index, 0 to 3.
            uint[] nodeIds = new uint[]
            {
                NID.MCpu_ComAreaSizeSetting_No1,
                NID.MCpu_ComAreaSizeSetting_No2,
                NID.MCpu_ComAreaSizeSetting_No3,
                NID.MCpu_ComAreaSizeSetting_No4
            };
            // Does nothing unless the base editor exists and is a SimpleParameterControl.
            if (m_BaseEditorCtrl == null)
            {
                return;
            }
            SimpleParameterControl ctrl = m_BaseEditorCtrl as SimpleParameterControl;
            if (ctrl == null)
            {
                return;
            }
            // The CPU-count item is reported as changed before the cells are re-evaluated.
            ctrl.GetParameterItemController().ChangeValiableItem(IID_MCpu_CpuCount);
            for (uint index = 0; index < nodeIds.Length; index++)
            {
                // A cell stays enabled only if the flag is on and its index is below the CPU
                // count. Example: with the flag on and 2 CPUs, No1 and No2 keep their state while
                // No3 and No4 are disabled and zeroed; with the flag off, all four are.
                UpdateComAreaSizeSetting(nodeIds[index], isValid && index < cpuCount);
            }
            ctrl.UpdateGrid();
        }

        /// <summary>
        /// 通信エリアサイズの有効/無効を更新する。無効の場合は値を0にする。
        /// </summary>
        /// <param name="nodeId">ノードID</param>
        /// <param name="isValid">有効/無効</param>
        public void UpdateComAreaSizeSetting(uint nodeId, bool isValid)
        {
            // The cast requires the base editor to be a SimpleParameterControl, and nodeId is
            // expected to resolve to an item.
            ParameterItemInfo info = ((SimpleParameterControl)m_BaseEditorCtrl).GetItemInfo_NodeID(nodeId);
            // Because of the &, this method can turn ItemValid off but never back on; a cell it
            // has disabled stays disabled on later calls.
            info.ItemValid = isValid & info.ItemValid;
            if (!(info is ParameterItemInfoUInteger))
            {
                return;
            }
            // Only unsigned-integer items are zeroed, and only when they end up invalid.
            if (!info.ItemValid)
            {
                info.SetValueString("0");
            }
        }

        /// <summary>
        /// 通信エリアサイズの合計が上限を超えた旨のメッセージを表示する
        /// </summary>
        private void ShowMessage()
        {
            // Shows the over-limit message under the shared dialog title; MessageBox.Show is
            // modal, so the calling handler reverts the cell only after the user closes it.
            string caption = StringResource.Instance.GetString(GXW3StringID.AAA_MESSAGEBOX_TITLE_ID);
            MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.AAA_COMAREA_SIZE_OVER_ID), caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 通知された符号なし整数値を取得する
        /// </summary>
        private uint GetUIntegerValue(ParamEventArgs args)
        {
            uint value = 0;
            // Returns 0 when the notification does not carry an unsigned-integer parameter.
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param != null)
            {
                param.GetUInteger(ref value);
            }
            return value;
        }

        /// <summary>
        /// 通知されたBOOL値を取得する
        /// </summary>
        private bool GetBoolValue(ParamEventArgs args)
        {
            bool value = false;
            // Returns false when the notification does not carry a boolean parameter.
            CGCParam_IntermediateParam_Bool param = args.IntParam as CGCParam_IntermediateParam_Bool;
            if (param != null)
            {
                param.GetCondition(ref value);
            }
            return value;
        }

        /// <summary>
        /// 画面上の符号なし整数値を取得する
        /// </summary>
        private uint GetUIntegerValue(uint nodeId)
        {
            // Returns 0 when the editor is missing, is not a SimpleParameterControl, or the node
            // is not an unsigned-integer item.
            if (m_BaseEditorCtrl == null)
            {
                return 0;
            }
            SimpleParameterControl ctrl = m_BaseEditorCtrl as SimpleParameterControl;
            if (ctrl == null)
            {
                return 0;
            }
            ParameterItemInfo info = ctrl.GetItemInfo_NodeID(nodeId);
            if (!(info is ParameterItemInfoUInteger))
            {
                return 0;
            }
            // Convert.ToUInt16 throws on text that is not a number or is above 65535, and the
            // result is widened back to uint; GetItemValue uses TryParse instead and falls back to
            // 0.
            return Convert.ToUInt16(info.GetClipString());
        }

        /// <summary>
        /// 通信エリアサイズを画面に設定する
        /// </summary>
        public void SetComAreaSetting(uint nodeId, uint itemId, uint value)
        {
            // Does nothing unless the editor is a SimpleParameterControl and the node is an
            // unsigned-integer item.
            if (m_BaseEditorCtrl == null)
            {
                return;
            }
            SimpleParameterControl ctrl = m_BaseEditorCtrl as SimpleParameterControl;
            if (ctrl == null)
            {
                return;
            }
            ParameterItemInfo info = ctrl.GetItemInfo_NodeID(nodeId);
            if (!(info is ParameterItemInfoUInteger))
            {
                return;
            }
            // The value is written as text, the paired item ID is reported to the item controller,
            // and then the grid is redrawn so the cell shows the new value.
            info.SetValueString(value.ToString());
            ctrl.GetParameterItemController().ChangeValiableItem(itemId);
            ctrl.UpdateGrid();
        }

        /// <summary>
        /// 項目の値を取得する
        /// </summary>
        public uint GetItemValue(uint nodeId)
        {
            // Returns 0 if any piece is missing or if TryParse cannot read the text as a uint; the
            // result is the on-screen number, not scaled.
            uint value = 0;
            if (m_BaseEditorCtrl == null)
            {
                return value;
            }
            SimpleParameterControl ctrl = m_BaseEditorCtrl as SimpleParameterControl;
            if (ctrl != null)
            {
                ParameterItemInfo info = ctrl.GetItemInfo_NodeID(nodeId);
                if (info != null)
                {
                    uint.TryParse(info.GetClipString(), out value);
                }
            }
            return value;
        }

        /// <summary>
        /// 各CPUの通信エリアサイズを取得する
        /// </summary>
        public uint[] GetSendDataCount()
        {
            // Four zeros when the MCpu node is not valid; otherwise the on-screen sizes for No1 to
            // No4, without the COEFFICIENT scaling used by the cache.
            uint[] counts = new uint[4];
            if (!CanSetMultiCpuSettings())
            {
                return counts;
            }
            counts[0] = GetItemValue(NID_MCpu_ComAreaSizeSetting_No1);
            counts[1] = GetItemValue(NID_MCpu_ComAreaSizeSetting_No2);
            counts[2] = GetItemValue(NID_MCpu_ComAreaSizeSetting_No3);
            counts[3] = GetItemValue(NID_MCpu_ComAreaSizeSetting_No4);
            return counts;
        }

        /// <summary>
        /// CPU周期通信使用の有効/無効を取得する
        /// </summary>
        public bool GetPeriodicComUse()
        {
            bool result = false;
            if (!CanSetMultiCpuSettings())
            {
                return result;
            }
            if (m_BaseEditorCtrl == null)
            {
                return result;
            }
            SimpleParameterControl ctrl = m_BaseEditorCtrl as SimpleParameterControl;
            if (ctrl != null)
            {
                // Any non-zero selection ID counts as in use.
                ParameterItemInfo info = ctrl.GetItemInfo_NodeID(NID.MCpu_CpuPeriodicComUse_Validity);
                if (info != null)
                {
                    uint selectId = 0;
                    info.GetValueSelectID(ref selectId);
                    result = selectId != 0;
                }
            }
            return result;
        }

        /// <summary>
        /// 非同期間欠処理の設定を取得する
        /// </summary>
        public bool GetAdjustUnitSyncFuncSetting()
        {
            bool result = false;
            if (!CanSetMultiCpuSettings())
            {
                return result;
            }
            if (m_BaseEditorCtrl == null)
            {
                return result;
            }
            SimpleParameterControl ctrl = m_BaseEditorCtrl as SimpleParameterControl;
            if (ctrl != null)
            {
                // Here the test is reversed: selection ID 0 gives true and any other ID gives
                // false.
                ParameterItemInfo info = ctrl.GetItemInfo_NodeID(NID.MCpu_AdjustUnitSyncFuncSetting);
                if (info != null)
                {
                    uint selectId = 0;
                    info.GetValueSelectID(ref selectId);
                    result = selectId == 0;
                }
            }
            return result;
        }

        /// <summary>
        /// Declared with new, so it hides the base member instead of overriding it; a call through
        /// a base-class reference does not reach this method. It only forwards to the base.
        /// </summary>
        public new bool OnOKButton()
        {
            return base.OnOKButton();
        }

        /// <summary>
        /// 入力値をチェックする
        /// </summary>
        public bool CheckError()
        {
            // Validates only the values of the active group.
            return ((IBaseEditorControl)m_BaseEditorCtrl).CheckEditValue(m_stActiveGroup.wGroupID);
        }

        /// <summary>
        /// 周期設定に応じて非同期間欠処理の行の読み取り専用状態を切り替える
        /// </summary>
        /// <param name="cycleSetting">周期設定の有無</param>
        public void SetCycleSetting(bool cycleSetting)
        {
            // Does nothing when the MCpu node is not valid, when the editor is not a
            // SimpleParameterControl, or when the row is not a ComboBool item.
            if (!CanSetMultiCpuSettings())
            {
                return;
            }
            if (m_BaseEditorCtrl == null)
            {
                return;
            }
            SimpleParameterControl ctrl = m_BaseEditorCtrl as SimpleParameterControl;
            if (ctrl == null)
            {
                return;
            }
            ParameterItemInfo info = ctrl.GetItemInfo_NodeID(NID_MCpu_AdjustUnitSyncFuncSetting);
            if (!(info is ParameterItemInfoComboBool))
            {
                return;
            }
            // Undo and Redo filter this row's edits only while ReadOnly is true, so this line
            // decides whether they fall back to the base behaviour.
            info.ReadOnly = !cycleSetting;
            if (!cycleSetting)
            {
                // When the row is locked, its value is set to the name of the second combo entry
                // (ComboInfo index 1), and the paired item ID is reported to the item controller
                // before the grid is redrawn.
                info.SetValueString(info.ComboInfo[1].szItemName);
                ctrl.GetParameterItemController().ChangeValiableItem(IID_MCpu_AdjustUnitSyncFuncSetting);
            }
            ctrl.UpdateGrid();
        }

        #endregion

        /// <summary>
        /// Overridden with an empty body, so the base handling of mouse clicks on the parameter
        /// tree does not run for this editor.
        /// </summary>
        protected override void ParameterTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// Overridden with an empty body, so the base handling of key presses on the parameter tree
        /// does not run for this editor.
        /// </summary>
        protected override void ParameterTreeView_KeyDown(object sender, KeyEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is released only when disposing is true; base disposal runs
            // in both cases afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
