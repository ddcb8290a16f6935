/*
 * Edits the synchronization settings of a system parameter in a parts editor hosted in
 * FlexGrid_PosCtrl, and ties them to an I/O assignment editor and a multi-CPU editor that the
 * caller supplies. The caller constructs it and calls Initialize with a data element id.
 * Initialize resolves the "SynchroSettings" child, loads its parameter groups, creates the base
 * editor and registers event and notify handlers. The caller then calls SetIOAssignmentInfo to
 * hand over the I/O assignment editor and fill the unit-selection child dialog. Changes to the
 * unit-setting validity node arrive through UpdateSynchroSettings, which keeps m_bSynchroSettings
 * current and resets the child's unit list. Most public operations first call
 * CanSetSynchroSettings and do nothing when the setting node is not valid.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using CustomLabel = System.Windows.Forms.Label;
using CustomButton = System.Windows.Forms.Button;

using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    public class SynchroEditor : EditorControl
    {
        /// <summary>
        /// Node id registered in PreparePartsEditors as a notify target, so UpdateSynchroSettings
        /// runs when this node changes; GetSynchroSettings also reads its boolean value.
        /// </summary>
        private const uint NID_Synchro_Unit_Setting_Validity = 12101u;
        /// <summary>
        /// Node id used to look up the link item whose LinkEditor is the SynchroUnitSelectControl
        /// child dialog.
        /// </summary>
        private const uint NID_Synchro_Select_Unit = 12105u;

        #region Fields
        /// <summary>
        /// Id of the "SynchroSettings" child element, set by Initialize. Every entity accessor and
        /// event registration in this class connects through it, so it stays 0 until Initialize has
        /// run.
        /// </summary>
        private ulong m_llDataElementID;

        /// <summary>
        /// Cached unit-setting validity flag. GetSynchroSettings loads it at initialization, and
        /// UpdateSynchroSettings overwrites it on each notification; it gates
        /// CheckSynchroSettingError.
        /// </summary>
        private bool m_bSynchroSettings;
        /// <summary>
        /// Supplied through SetIOAssignmentInfo; OnCheckButton only touches it when it is non-null.
        /// </summary>
        private IOAssignmentEditorControl m_IOAssignmentEditor = null;
        /// <summary>
        /// Taken from the link item's LinkEditor in SetIOAssignmentInfo and disposed by this
        /// control in Dispose. SetUnitSettings relies on it having been assigned.
        /// </summary>
        private SynchroUnitSelectControl m_childDialog = null;
        /// <summary>
        /// Optional; when it is null, UpdateSynchroSettings skips the multi-CPU consistency
        /// message.
        /// </summary>
        private MultiCpuEditor m_MultiCpuEditor = null;

        /// <summary>
        /// Context menu built in the constructor and attached to FlexGrid_PosCtrl; ShowContextMenu
        /// also shows it when the event transfer raises ShowContextMenu.
        /// </summary>
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private System.ComponentModel.IContainer components;
        #endregion

        #region constructor
        /// <summary>
        /// Builds the context menu in code rather than in InitializeComponent, which only creates
        /// the components container.
        /// </summary>
        public SynchroEditor(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            InitializeComponent();

            // The OK button inherited from EditorControl is hidden for this editor.
            this.OKButton.Visible = false;

            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // Layout is suspended while the items are added and configured, then resumed without
            // forcing a layout pass.
            this.contextMenuStrip.SuspendLayout();

            this.FlexGrid_PosCtrl.ContextMenuStrip = this.contextMenuStrip;

            // The order here is the on-screen order: undo, redo, a separator, then cut, copy and
            // paste.
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.undoToolStripMenuItem,
                this.redoToolStripMenuItem,
                this.toolStripSeparator,
                this.cutToolStripMenuItem,
                this.copyToolStripMenuItem,
                this.pasteToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(153, 142);
            // Item enabled states are recomputed each time the menu opens, not when it is built.
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);

            // Icons come from bitmaps embedded in this assembly. If a resource name does not
            // match, GetManifestResourceStream returns null and the Bitmap constructor throws,
            // which aborts construction.
            Assembly asm = Assembly.GetExecutingAssembly();

            System.Drawing.Image undoImage, redoImage, copyImage, cutImage, pasteImage;
            undoImage = new System.Drawing.Bitmap(asm.GetManifestResourceStream(@"Mileria.GXW3.Dialog.SystemParameterDialog._Image.Undo.bmp"));
            redoImage = new System.Drawing.Bitmap(asm.GetManifestResourceStream(@"Mileria.GXW3.Dialog.SystemParameterDialog._Image.Redo.bmp"));
            copyImage = new System.Drawing.Bitmap(asm.GetManifestResourceStream(@"Mileria.GXW3.Dialog.SystemParameterDialog._Image.Copy.bmp"));
            cutImage = new System.Drawing.Bitmap(asm.GetManifestResourceStream(@"Mileria.GXW3.Dialog.SystemParameterDialog._Image.Cut.bmp"));
            pasteImage = new System.Drawing.Bitmap(asm.GetManifestResourceStream(@"Mileria.GXW3.Dialog.SystemParameterDialog._Image.Paste.bmp"));

            // undoToolStripMenuItem
            this.undoToolStripMenuItem.Image = undoImage;
            // Fuchsia pixels in the bitmap are drawn as transparent; the same applies to every
            // item below.
            this.undoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            // Item texts come from the string resource table, so they follow the localized
            // resources.
            this.undoToolStripMenuItem.Text = StringResource.Instance.GetString(GXW3StringID.GXW3QRCD0021002);
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);

            // redoToolStripMenuItem
            this.redoToolStripMenuItem.Image = redoImage;
            this.redoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.redoToolStripMenuItem.Text = StringResource.Instance.GetString(GXW3StringID.GXW3QRCD0021003);
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);

            //this.toolStripSeparator
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(149, 6);

            //this.cutToolStripMenuItem
            this.cutToolStripMenuItem.Image = cutImage;
            this.cutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.cutToolStripMenuItem.Text = StringResource.Instance.GetString(GXW3StringID.GXW3QRCD0021004);
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);

            //this.copyToolStripMenuItem
            this.copyToolStripMenuItem.Image = copyImage;
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copyToolStripMenuItem.Text = StringResource.Instance.GetString(GXW3StringID.GXW3QRCD0021005);
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);

            //this.pasteToolStripMenuItem
            this.pasteToolStripMenuItem.Image = pasteImage;
            this.pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pasteToolStripMenuItem.Text = StringResource.Instance.GetString(GXW3StringID.GXW3QRCD0021006);
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);

            this.contextMenuStrip.ResumeLayout(false);
        }
        #endregion

        #region override abstract functions
        /// <summary>
        /// Returns false at the first failing step, leaving later steps undone. The order matters:
        /// groups must exist before they are displayed, and PreparePartsEditors creates
        /// m_BaseEditorCtrl, which later methods cast and use.
        /// </summary>
        public override bool Initialize(ulong llDataElementID)
        {
            EntityProvider provider = new EntityProvider();
            IElement element = provider.FindElement(llDataElementID);
            // From here on the editor works on the "SynchroSettings" child, not on the element
            // passed in.
            element = element.FindChild("SynchroSettings");
            m_llDataElementID = element.Id;

            //グループ情報の作成
            if (this.CreateGroupInfo(m_llDataElementID) == false)
            {
                return false;
            }

            //各コントロールの作成
            if (this.DisplayParameterGroup() == false)
            {
                return false;
            }
            if (this.PreparePartsEditors(m_llDataElementID) == false)
            {
                return false;
            }

            //基本編集エリアの変更
            if (0 < m_stGroupArray.Count)
            {
                // The first group becomes the active one; an empty group list is treated as an
                // initialization failure.
                m_stActiveGroup = m_stGroupArray[0];
            }
            else
            {
                return false;
            }

            // Loads m_bSynchroSettings; its return value does not change the result of Initialize.
            GetSynchroSettings();

            return true;
        }

        /// <summary>
        /// Stores ctrl before anything else, so OnCheckButton can use it even when synchro settings
        /// are not valid and the method returns true early. bCheck true validates the slot list
        /// first; bCheck false skips validation and clears the child's default-value flag. Requires
        /// Initialize to have run, because it redisplays m_stActiveGroup.
        /// </summary>
        public bool SetIOAssignmentInfo(IOAssignmentEditorControl ctrl, bool bCheck = true)
        {
            m_IOAssignmentEditor = ctrl;
            if (!CanSetSynchroSettings())
            {
                return true;
            }
            ParameterItemInfo item;
            // The base editor is cast through object to SimpleParameterControl to look up the
            // unit-selection item by node id.
            item = ((SimpleParameterControl)(object)m_BaseEditorCtrl).GetItemInfo_NodeID(NID_Synchro_Select_Unit);
            // ブロックコピー時エラーメッセージのため
            if (item != null)
            {
                //入出力アサインメント情報を取得
                IOAssignmentSlotData iOAssignmentSlotData = m_IOAssignmentEditor.GetIOSlotInfoData();
                List<ST_PARAM_SLOTINFO> SlotInfoList = new List<ST_PARAM_SLOTINFO>();
                // Fills SlotInfoList with every slot entry from the I/O assignment editor.
                iOAssignmentSlotData.GetParameterAllData(ref SlotInfoList);

                // OKボタンが押された時
                if (bCheck)
                {
                    // Goes through the virtual check. By default this fails, with a message, when
                    // no slot in the list belongs to the own CPU, and then nothing below runs.
                    if (!this.CheckIOAssignment_Info(SlotInfoList))
                    {
                        return false;
                    }
                }

                IOAssignmentBaseData iOAssignmentBaseData = m_IOAssignmentEditor.GetIOBaseInfoData();
                List<ST_PARAM_BASEINFO> BaseInfoList = new List<ST_PARAM_BASEINFO>();
                iOAssignmentBaseData.GetParameterAllData(ref BaseInfoList);

                ParameterItemInfoOpenLink linkItem = (ParameterItemInfoOpenLink)item;
                m_childDialog = (SynchroUnitSelectControl)linkItem.LinkEditor;
                // Both lists are passed by ref to the child dialog before IsMasterLocal is
                // evaluated, so the child sees the current assignment.
                m_childDialog.SetIoAssignmentInfo(ref SlotInfoList, ref BaseInfoList);
                m_childDialog.IsMasterLocal(); // 必ず実行させるためにステートメント分けしている

                // 初期値に戻すボタンが押されたコピー無しの時
                if (!bCheck)
                {
                    m_childDialog.IsDefaultValue(false);
                }

                // The active group is redisplayed so the editor shows the values the child dialog
                // now holds.
                if (!this.DisplayParameterData(m_stActiveGroup.wGroupID))
                {
                    return false;
                }

                // Restores the tree selection to the first node and then refreshes its status
                // markers.
                CustomizeParamTreeView();
                UpdateParameterTreeStatus();
            }
            return true;
        }

        /// <summary>
        /// If IOAssignmentCheckOut succeeds, the slot list is registered before the base check
        /// runs, and the finally block cancels that checkout even when the base check throws. When
        /// the checkout returns false, neither registration nor cancellation happens.
        /// </summary>
        protected override void OnCheckButton()
        {
            bool bChecked = false;
            try
            {
                if (m_IOAssignmentEditor != null)
                {
                    bChecked = m_IOAssignmentEditor.IOAssignmentCheckOut();

                    if (bChecked)
                    {
                        m_IOAssignmentEditor.RegistSlotInfoList();
                    }
                }

                base.OnCheckButton();
            }
            finally
            {
                if (m_IOAssignmentEditor != null)
                {
                    if (bChecked)
                    {
                        m_IOAssignmentEditor.IOAssignmentCheckOutCancel();
                    }
                }
            }
        }

        /// <summary>
        /// Passes the base class's OK result through unchanged.
        /// </summary>
        public bool OnOKButton()
        {
            if (!base.OnOKButton())
            {
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Returns the cached flag and does not read the entity again.
        /// </summary>
        public bool GetSynchroSetInfo()
        {
            return m_bSynchroSettings;
        }
       
        /// <summary>
        /// Does nothing when synchro settings are not valid; otherwise forwards to the child dialog
        /// obtained in SetIOAssignmentInfo.
        /// </summary>
        public void SetUnitSettings()
        {
            if (!CanSetSynchroSettings())
            {
                return;
            }
            m_childDialog.SetUnitSettings();

        }

        /// <summary>
        /// Connects a new accessor to m_llDataElementID on every call and reports the validity of
        /// NID.Synchro_Setting. A failed connection counts as not settable.
        /// </summary>
        public bool CanSetSynchroSettings()
        {
            EntityAccessor accessorSynchroSetting = new EntityAccessor();
            if (!accessorSynchroSetting.ConnectEntity(m_llDataElementID, ""))
            {
                return false;
            }
            return accessorSynchroSetting.IsNodeValidity(NID.Synchro_Setting);
        }

        public void SetMultiCpuEditor(MultiCpuEditor ctrl)
        {
            m_MultiCpuEditor = ctrl;
        }

        #region private functions
        /// <summary>
        /// Rebuilds m_stGroupArray from the "SystemParamSynchro" group definition of this element's
        /// unit. The array is cleared only after the data connection succeeds, so a failed
        /// connection leaves the previous groups in place.
        /// </summary>
        private bool CreateGroupInfo(ulong llElementID)
        {
            // Groupデータの取得
            ParameterDataAccessor accessorGroup = new ParameterDataAccessor();

            if (!accessorGroup.ConnectParameterData(llElementID))
            {
                return false;
            }
            m_stGroupArray.Clear();
            string strUnitName;
            if (!EntityAccessor.GetUnitName(llElementID, out strUnitName))
            {
                return false;
            }
            if (!accessorGroup.GetGroupInfo(strUnitName, "SystemParamSynchro", ref m_stGroupArray))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// パラメータツリーのカスタマイズ
        /// ※各ページにフォーカスを持たせるとき、カーソルを表示するとき
        /// </summary>
        private void CustomizeParamTreeView()
        {
            // Scrolling is turned off while the first node is selected and brought into view, then
            // turned back on. HideSelection false keeps the selection visible when the tree loses
            // focus. The method needs at least one root node.
            TreeView_Parameter.Scrollable = false;
            TreeView_Parameter.HideSelection = false;
            TreeView_Parameter.SelectedNode = TreeView_Parameter.Nodes[0];
            TreeView_Parameter.Nodes[0].EnsureVisible();
            TreeView_Parameter.Scrollable = true;
        }

        /// <summary>
        /// エディタにデータを表示する
        /// </summary>
        /// <param name="wGroupID">グループID</param>
        protected override bool DisplayParameterData(UInt16 wGroupID)
        {
            // 基本表編集エリア と テキスト表編集エリアに項目を表示する
            IBaseEditorControl editor = (IBaseEditorControl)m_BaseEditorCtrl;
            // Shows the items of the given group in the base editor and then moves the cursor to
            // the active group's jump row. This always returns true.
            editor.SwitchingShowGroup(wGroupID, true);

            // カーソル移動
            editor.JumpCursor(m_stActiveGroup.dwJumpRow);
            return true;
        }

        /// <summary>
        /// Forwards only dwHorizontal to the base editor's JumpCursor.
        /// </summary>
        protected override void JumpCursor(UInt32 dwColumn, UInt32 dwHorizontal)
        {
            IBaseEditorControl editor = (IBaseEditorControl)m_BaseEditorCtrl;
            editor.JumpCursor(dwHorizontal);
        }

        /// <summary>
        /// Creates the base editor from the first parts-editor entry for this element, hosts it in
        /// FlexGrid_PosCtrl, and wires every event this editor handles. Returns false when the
        /// connection or the lookup fails, when no entry exists, or when creation yields null.
        /// </summary>
        protected override bool PreparePartsEditors(ulong llDataElementID)
        {
            ParameterDataAccessor accessorParameterObject = new ParameterDataAccessor();

            if (!accessorParameterObject.ConnectParameterData(llDataElementID))
            {
                return false;
            }

            List<ST_PARTSEDITOR_INFO> stPartsEditorInfo = new List<ST_PARTSEDITOR_INFO>();

            if (!accessorParameterObject.GetPartsEditorInfo(ref stPartsEditorInfo))
            {
                return false;
            }

            if (0 == stPartsEditorInfo.Count)
            {
                return false;
            }

            // The entry is copied into a local, changed by ref through the base class, and written
            // back, so the list holds the adjusted class name before the editor is created.
            ST_PARTSEDITOR_INFO ptEditor = stPartsEditorInfo[0];
            base.ChangeToPrintBaseEditorClassName(ref ptEditor);
            stPartsEditorInfo[0] = ptEditor;

            m_BaseEditorCtrl = CommonFunction.CreatePartsEditorObject(stPartsEditorInfo[0], m_EventTransferInstance);

            if (null == m_BaseEditorCtrl)
            {
                return false;
            }

            this.FlexGrid_PosCtrl.Controls.Add(m_BaseEditorCtrl);
            m_BaseEditorCtrl.Visible = true;

            // The event library, notify node and menu handler are registered for the element
            // before any SetEvent or SetNotify call on it.
            m_EventTransferInstance.AddEventLibrary(llDataElementID);
            m_EventTransferInstance.AddNotifyNode(llDataElementID);
            m_EventTransferInstance.AddMenuHandler(llDataElementID);

            // イベント登録
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateData,
                new EventFuncVoid(this.UpdateData));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateGuidance,
                new EventFuncString(this.UpdateGuidance));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ChgTreeSelection,
                new EventFuncUInt16(this.ChangeTreeSelection));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Reinitialize,
                new EventFuncVoid(this.Reinitialize));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateTreeStatus,
                new EventFuncVoid(this.UpdateParameterTreeStatus));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ShowContextMenu,
                new EventFuncPoint(this.ShowContextMenu));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.RegistOperationData,
                new EventFuncOPData(this.RegistOperationData));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateParameterTree,
                new EventFuncUInt32List(this.UpdateParameterTree));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ActiveParameter,
                new EventFuncParamArgs(this.ActiveParameter));

            // 通知NIDのイベント登録
            // NID_Synchro_Unit_Setting_Validity
            m_EventTransferInstance.SetNotify(llDataElementID, NID_Synchro_Unit_Setting_Validity,
                new EventFuncParamArgs(this.UpdateSynchroSettings));

            // Clipboard and undo/redo events from the event transfer run the same base operations
            // as the context menu items.
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Copy,
               new EventFuncVoid(Copy));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Paste,
                new EventFuncVoid(Paste));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Cut,
                new EventFuncVoid(Cut));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Undo,
                new EventFuncVoid(Undo));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Redo,
                new EventFuncVoid(Redo));

            //パラメータ編集用コントローラの初期化処理
            ((Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleParameterControl)m_BaseEditorCtrl).InitializeControl(
                llDataElementID,
                "SystemParamSynchro");

            return true;
        }

        /// <summary>
        /// Returns true without reading anything when synchro settings are not valid, so
        /// m_bSynchroSettings keeps its previous value. A non-zero result from
        /// GetEditingValue_Boolean counts as failure.
        /// </summary>
        private bool GetSynchroSettings()
        {
            if (!CanSetSynchroSettings())
            {
                return true;
            }
            EntityAccessor accessorSynchroSetting = new EntityAccessor();
            if (!accessorSynchroSetting.ConnectEntity(m_llDataElementID, ""))
            {
                return false;
            }
            uint dwReturn = accessorSynchroSetting.GetEditingValue_Boolean(NID_Synchro_Unit_Setting_Validity,
                        ref m_bSynchroSettings);
            if (0 != dwReturn)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 同期運転対象割り当て設定
        /// </summary>
        /// <param name="args">通知データ</param>
        public void UpdateSynchroSettings(ParamEventArgs args)
        {
            if (!CanSetSynchroSettings())
            {
                return;
            }
            CGCParam_IntermediateParam_Bool Param = args.IntParam as CGCParam_IntermediateParam_Bool;
            if (Param != null)
            {
                Param.GetCondition(ref m_bSynchroSettings);
            }

            ParameterItemInfo item;
            item = ((SimpleParameterControl)(object)m_BaseEditorCtrl).GetItemInfo_NodeID(NID_Synchro_Select_Unit);
            // ブロックコピー時エラーメッセージのため
            if (item != null && m_childDialog != null)
            {
                // Example: turning the validity off clears the unit list, pushes the now empty
                // settings through SetUnitSettings, and, if the multi-CPU editor has its
                // adjust-unit-sync setting on, shows an information message.
                if (!m_bSynchroSettings)
                {
                    m_childDialog.SynchroUnitListClear();
                }
                else
                {
                    m_childDialog.SynchroUnitListDefault();
                }
                this.SetUnitSettings();

                // Without a multi-CPU editor, the unit list is still reset and only the
                // consistency message is skipped.
                if (m_MultiCpuEditor == null)
                {
                    return;
                }

                bool bAdjustUnitSyncFunc = m_MultiCpuEditor.GetAdjustUnitSyncFuncSetting();
                if (!m_bSynchroSettings)
                {
                    if (bAdjustUnitSyncFunc)
                    {
                        this.ShowMessage(GXW3StringID.GXW3QRCD0021018);
                    }
                }
            }
        }

        /// <summary>
        /// IOアサイン情報（スロット）チェック
        /// </summary>
        /// <param name="ViwList"></param>
        /// <returns></returns>
        private bool CheckIOAssignmentInfo(List<ST_PARAM_SLOTINFO> ViwList)
        {
            //自系列ユニット検索
            foreach (ST_PARAM_SLOTINFO stSlotInfo in ViwList)
            {
                if (stSlotInfo.bOwnCpu == true)
                {
                    return true;
                }
            }
            return false;           
        }

        /// <summary>
        /// Reports no error when the child dialog does not exist yet or when synchro settings are
        /// off; only in the remaining case does the child dialog decide.
        /// </summary>
        public bool CheckSynchroSettingError()
        {
            if (m_childDialog == null)
            {
                return true;
            }

            if (!m_bSynchroSettings)
            {
                return true;
            }

            return m_childDialog.CheckSynchroSettingError();
        }

        /// <summary>
        /// メッセージを表示する
        /// </summary>
        /// <param name="stringId">表示する文字列のID</param>
        private void ShowMessage(GXW3StringID stringId)
        {
            // Shows an OK-only information box with the shared dialog title.
            MessageBox.Show(StringResource.Instance.GetString(stringId),
                SystemParameterStatic.GXW3_TITLE,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        /// <summary>
        /// 解析データ実行確認メッセージの表示
        /// </summary>
        /// <returns>DialogResult</returns>
        public DialogResult ShowConfirmMessage()
        {
            return MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.GXW3QRCD0021011),
                SystemParameterStatic.GXW3_TITLE,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);
        }

        #region event procedure

        /// <summary>
        /// Each item is enabled from the base class's current Can* state, so the menu reflects the
        /// editor state at the moment it opens.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, EventArgs e)
        {
            this.undoToolStripMenuItem.Enabled = CanUndo();
            this.redoToolStripMenuItem.Enabled = CanRedo();
            this.copyToolStripMenuItem.Enabled = CanCopy();
            this.cutToolStripMenuItem.Enabled = CanCut();
            this.pasteToolStripMenuItem.Enabled = CanPaste();
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Undo();
        }

        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Redo();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cut();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Paste();
        }
        #endregion

        /// <summary>
        /// Delegates to the base editor, so it requires PreparePartsEditors to have created
        /// m_BaseEditorCtrl.
        /// </summary>
        public bool IsModified()
        {
            IBaseEditorControl editor = (IBaseEditorControl)m_BaseEditorCtrl;
            bool Ret = editor.IsModified();
            return (Ret);
        }

        #region Protected methods
        /// <summary>
        /// Virtual hook used by SetIOAssignmentInfo; the default checks the list and shows the
        /// error message on failure.
        /// </summary>
        protected virtual bool CheckIOAssignment_Info(List<ST_PARAM_SLOTINFO> stSlotInfoList)
        {
            return _CheckIOAssignment_Info(stSlotInfoList);
        }

        /// <summary>
        /// bShowMessage false lets a caller run the own-CPU slot check without showing the message
        /// box.
        /// </summary>
        protected bool _CheckIOAssignment_Info(List<ST_PARAM_SLOTINFO> stSlotInfoList, bool bShowMessage = true)
        {
            if (!CheckIOAssignmentInfo(stSlotInfoList))
            {
                if (bShowMessage)
                {
                    ShowMessage(GXW3StringID.GXW3QRCD0021012);
                }
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Chooses the side on which the menu opens from the first screen whose horizontal range
        /// contains the mouse X. It opens to the right when the menu fits before that screen's
        /// right edge, otherwise to the left. Example: on a screen at X 0 with width 1920, a mouse
        /// at X 1850 and a 153-pixel-wide menu give 2003, which is not below 1919, so it opens
        /// left. If no screen contains X, it opens right.
        /// </summary>
        public void ShowContextMenu(System.Drawing.Point MousePoint)
        {
            // マルチスクリーン表示対応
            Boolean bFlagReverse = true;
            foreach(Screen scrArray in Screen.AllScreens)
            {
               if( scrArray.Bounds.X <= MousePoint.X)
               {
                   if( (scrArray.Bounds.X + scrArray.Bounds.Width - 1) >= MousePoint.X)
                   {
                       if( (MousePoint.X + contextMenuStrip.Bounds.Width) < (scrArray.Bounds.X + scrArray.Bounds.Width - 1))
                       {
                            break;
                       }
                       else
                       {
                            bFlagReverse = false;
                            break;
                       }
                  }
              }
            } 
            if( bFlagReverse == true)
            {
                this.contextMenuStrip.Show(MousePoint, ToolStripDropDownDirection.Right);
            }
            else
            {
                this.contextMenuStrip.Show(MousePoint, ToolStripDropDownDirection.Left);
            }
        }

        #region overrides
        /// <summary>
        /// The empty body replaces the base handler, so clicks on tree nodes run no processing
        /// here.
        /// </summary>
        protected override void ParameterTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // クリックごとでのコンボボックスの表示制御を抑止
        }

        protected override void ParameterTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            // キー入力ごとでのコンボボックスの表示制御を抑止
        }
        #endregion

        #region Disposeメソッド
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container created in InitializeComponent and the child dialog taken
            // from the link item, then clears the reference so the child is not disposed twice.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing && (m_childDialog != null))
            {
                m_childDialog.Dispose();
                m_childDialog = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Creates the container that Dispose releases and sets font-based auto-scaling; the menu
        /// items themselves are built in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
