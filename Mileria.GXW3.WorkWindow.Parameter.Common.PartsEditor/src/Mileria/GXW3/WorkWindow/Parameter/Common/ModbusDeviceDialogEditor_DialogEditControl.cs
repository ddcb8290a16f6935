/*
 * Hosts a parameter editor control and keeps a tree of parameter groups, a guidance pane, a search
 * box and check, default, clear-or-FX3U, OK and Cancel buttons around it. PreparePartsEditors
 * builds the editor from the data element's parts-editor info, places it inside FlexGrid_PosCtrl
 * and registers this control's methods on the shared EventTransfer. Through those callbacks the
 * editor can push guidance text, tree status, selection changes, undo records and context-menu
 * requests back here. The tree is built from m_stGroupArray, where consecutive entries with the
 * same group ID form one top-level node followed by its child categories. Tree selection sets
 * m_stActiveGroup, which the buttons then target, and most checking, applying and clipboard work
 * is forwarded to the editor through IBaseEditorControl, while the empty virtual hooks are left
 * for overrides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public partial class ModbusDeviceDialogEditor_DialogEditControl : UserControl , IDialogContexMenu
    {
        #region protected MemberValiable

        /// <summary>
        /// Controls created by InitializeComponent. FlexGrid_PosCtrl is a multiline TextBox used as
        /// the container that PreparePartsEditors adds the editor to, and Terminate disposes it.
        /// </summary>
        protected Label Title_ParameterTree;
        protected Label Title_SettingItem;
        protected Label Title_Guidance;
        protected Button CheckButton;
		/// <summary>
		/// InitializeComponent creates only one of FX3USetButton and ClearButton, chosen by the
		/// hardware support query; the other stays null, so any code touching either must follow
		/// the same choice.
		/// </summary>
		protected Button FX3USetButton;
        protected Button DefaultButton;
		protected Button OKButton;
        protected Button CancelButton;
        protected Button button_SearchStart;
        protected TextBox Edit_SearchSetting;
        protected TreeView TreeView_Parameter;
        protected TextBox FlexGrid_PosCtrl;
        protected TextBox GuidanceView;
        private GroupBox Separator1;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer5;
        private ImageList ParameterTree_ImageList;
        private ToolStrip toolStrip;
        private ToolStripButton toolStripExpand;
        private ToolStripButton toolStripCollapse;
        protected Button ClearButton;

        /// <summary>
        /// The hosted parts editor, null until PreparePartsEditors succeeds. Nearly every operation
        /// casts it to IBaseEditorControl and forwards to it, so Copy, Cut, Paste, Terminate and
        /// the button handlers expect it to be set.
        /// </summary>
        protected UserControl m_BaseEditorCtrl;
        /// <summary>
        /// Entry of m_stGroupArray for the tree item now selected. Its wGroupID is the target of
        /// the default, clear and check buttons, and its IDs drive the color reset in
        /// ParameterTreeView_BeforeSelect.
        /// </summary>
        public ST_PARAMETER_GROUP m_stActiveGroup;
        /// <summary>
        /// Flat list of group entries in tree order. Consecutive entries sharing a wGroupID make
        /// one group: the first becomes a top-level node labelled with its strCategoryLabel and the
        /// rest become its children, a layout GetGroupIndexInfo and the color setters rely on when
        /// they turn IDs into node positions.
        /// </summary>
        public List<ST_PARAMETER_GROUP> m_stGroupArray;
        /// <summary>
        /// Cleared at the start of OnChangeParameterGroup and set back to true when the switch
        /// completes or DisplayParameterData declines.
        /// </summary>
        protected bool m_bJumpSelectGroup;

        /// <summary>
        /// Distances from a base icon to its changed and error overlay copies in
        /// ParameterTree_ImageList, set by CreateIconImageList and added to iIconImageIndex in
        /// UpdateParameterTreeStatus.
        /// </summary>
        private int m_iChangedIconOffset;
        private int m_iErrorIconOffset;

        /// <summary>
        /// Undo/redo history. Entries arrive from the editor through RegistOperationData and are
        /// discarded after a successful OK.
        /// </summary>
        protected UndoRedoController m_UndoInfoCtrl;
        /// <summary>
        /// Event broker shared with the editor; PreparePartsEditors registers this control's
        /// callbacks on it under the data element ID.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// Key of the position-info string in Jump's dictionary, followed by the keys read from
        /// inside that string once ParsePI has split it.
        /// </summary>
        private const string PositionInfoforCheck = "PI";
        private const string NodeIDforCheck = "NodeID";
        private const string SubInfoforCheck = "SubInfo";
        private const string SubInfo2forCheck = "SubInfo2";
        private const int PositionInfoValueCnt = 2;
        /// <summary>
        /// Positions of key and value inside one key=value piece split by ParsePI.
        /// </summary>
        private const int PositionInfoKey = 0;
        private const int PositionInfoValue = 1;

        private const int TopLevel = 0;
        /// <summary>
        /// Sentinel for no group seen yet while building the tree, so the first entry always starts
        /// a new top-level node.
        /// </summary>
        private const ushort NoGroupID = 0xFFFF;

        private const int NoGroupArray = 0;
        private const int NoJumpInfo = 0;
        private const int No1JumpInfo = 1;
        /// <summary>
        /// Category index meaning the entry is shown as a top-level node, not as a child;
        /// GetActiveTreeNode also reports it for a selected top-level node that has children.
        /// </summary>
        private const ushort No1CategoryIdx = 0xFFFF;

        private const int NoNodeIDGroup = 0;
        /// <summary>
        /// Group IDs are used as 1-based positions of top-level nodes, so group ID 3 addresses
        /// TreeView_Parameter.Nodes[2].
        /// </summary>
        private const int GroupIDIdxOffset = 1;
        private const int CategoryIDIdxOffset = 1;
        private const int No1GroupID = 0;
        /// <summary>
        /// Starting counter for GetGroupIndexInfo: a group's first entry sits at -1 and its later
        /// entries count 0, 1, 2 as child indexes.
        /// </summary>
        private const int GroupIDDefault = -1;
        private const int ConsistentBoundaryValue = 0;
        private const int GVSelectionStartIdx = 0;

        private const int NoEditInfoList = 0;
        private const int No1EditInfoClassIdx = 0;

        /// <summary>
        /// Pixel position where the status mark is drawn onto each base icon.
        /// </summary>
        private const int IconImageX = 2;
        private const int IconImageY = 2;
        /// <summary>
        /// Multiplier that puts the error overlays at twice the number of base icons, because they
        /// are appended after the changed overlays.
        /// </summary>
        private const int ErrorIconImageOffset = 2;

        private const int TextFirstPosIdx = 0;
        private const int ClearTextSelection = 0;
        private const int EmptyTextLength = 0;
        private const int IndexOfTextBoundaryValue = 0;
        private const int SearchResultNo1SelectionIdx = 0;
        #endregion

        #region private MemberValiavle
        /// <summary>
        /// Raw result of the hardware support query made in InitializeComponent; the constructor
        /// labels FX3USetButton when this is 1 and ClearButton otherwise.
        /// </summary>
        private int m_iPattern = 0;
        private TabControl TabControl_List;
        private TabPage TabPage_Patameter;
        private TabPage TabPage_Search;
        protected ListBox ListBox_Search;
        #endregion
        #region Event関係
        /// <summary>
        /// Both events start with an empty delegate, so they can be raised without a null check
        /// even when nothing subscribes.
        /// </summary>
        public event EventHandler<ContextMenuEventArgs> ShowContextMenuEventHandler = delegate { };
        public event EventHandler<EventArgs> NotifyApplicationEventHandler = delegate { };
        #endregion
        /// <summary>
        /// Maps a ListBox_Search item index to the ParameterItemInfo it came from; filled by
        /// Search, emptied by ClearSearchResult and read by SearchJump.
        /// </summary>
        protected Dictionary<int, object> m_SearchInfo = new Dictionary<int, object>();

        /// <summary>
        /// Sets the group state first, then calls InitializeComponent and replaces the designer
        /// texts with localized strings. The editor itself is not created here; PreparePartsEditors
        /// does that later.
        /// </summary>
        public ModbusDeviceDialogEditor_DialogEditControl(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            m_BaseEditorCtrl = null;
            m_UndoInfoCtrl = new UndoRedoController();
            m_stGroupArray = new List<ST_PARAMETER_GROUP>();
            m_stActiveGroup = new ST_PARAMETER_GROUP();
            m_stActiveGroup.wGroupID = 0;
            m_stActiveGroup.wCategoryID = 0;
            m_stActiveGroup.dwGroupIndex = 0;
            m_stActiveGroup.dwJumpRow = 0;
            m_stActiveGroup.strCategoryLabel = "";
            m_bJumpSelectGroup = true;

            InitializeComponent();

            // 言語取得・セット
            Title_ParameterTree.Text = StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_ControlInfo_Control30000_Create);
            Title_SettingItem.Text = StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_ControlInfo_Control30001_Create);
            Title_Guidance.Text = StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_ControlInfo_Control30002_Create);
            CheckButton.Text = StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_ControlInfo_Control30003_Create);
            DefaultButton.Text = StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_ControlInfo_Control30004_Create);
            Edit_SearchSetting.Text = StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_ControlInfo_Control30009_Create);

            TabPage_Patameter.Text = StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_Edit_030_Text_parameter);
            TabPage_Search.Text = StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_Edit_030_Text_searchresult);

            // Only one of the two alternative buttons exists, and m_iPattern picks which one
            // receives its localized label.
            if (1 == m_iPattern)
            {
                FX3USetButton.Text = StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_ControlInfo_Control30042_Create);
            }
            else
            {
                ClearButton.Text = StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_Common_ControlInfo_Control30047_Delete);
            }

            OKButton.Text = StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_ControlInfo_Control30005_Create);
            CancelButton.Text = StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_ControlInfo_Control30006_Create);

            // Reads the image stream InitializeComponent loaded into ParameterTree_ImageList, so
            // it must come after that call.
            this.CreateIconImageList();
            // Assigning an empty ContextMenu replaces the TextBox's built-in edit menu for the
            // search box.
            this.Edit_SearchSetting.ContextMenu = new ContextMenu();
        }

        /// <summary>
        /// 派生の構築が完了した所で呼ばれる
        /// </summary>
        /// <param name="llDataElementID"></param>
        /// <returns></returns>
        public virtual bool Initialize( ulong llDataElementID )
        {
            // Does nothing here and reports success; an override does its setup once its own
            // construction has finished.
            return true;
        }
        /// <summary>
        /// 終了処理
        /// </summary>
        /// <returns></returns>
        public virtual int Terminate()
        {
            (m_BaseEditorCtrl as IBaseEditorControl).TerminateControl();
            // Runs after the editor's TerminateControl. Clearing FlexGrid_PosCtrl's Controls
            // before disposing it detaches the editor, so disposing the host does not also dispose
            // the editor as a child. The result is always 1.
            this.ClearEvent();
            FlexGrid_PosCtrl.Controls.Clear();
            FlexGrid_PosCtrl.Dispose();
            return 1;
        }
        /// <summary>
        /// 親クラスのイベントを解除
        /// </summary>
        protected virtual void ClearEvent() { }

        /// <summary>
        /// 保存前処理
        /// </summary>
        public virtual bool PreprocessForSave() { return true; }
        /// <summary>
        /// 画面を閉じる前処理
        /// </summary>
        public virtual bool PreprocessForCloseWindow()
        {
            // Closing goes ahead without asking when the editor reports no changes; otherwise a
            // Yes/No box with No as the default decides, and only No blocks the close.
            bool ret = true;
            // 変更されているかチェック
            if ( !(m_BaseEditorCtrl as IBaseEditorControl).IsModified() )
            {
                return true;
            }

            string Caption = StringResource.Instance.GetString( GXW3StringID.STRID_SBWorkWindow_Parameter_STRING_010_Caption );
            // メッセージを出す
            DialogResult result = MessageBox.Show( StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_STRING_030_QUERY), Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2 );
            if ( result == DialogResult.No )
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// コピー前処理
        /// </summary>
        public virtual bool PreprocessForCopyData()
        {
            // 変更されているかチェック
            if ( !(m_BaseEditorCtrl as IBaseEditorControl).IsModified() )
            {
                return true;
            }

            // With unsaved changes the copy is refused after an information message; without them
            // it goes ahead.
            string Caption = StringResource.Instance.GetString( GXW3StringID.STRID_SBWorkWindow_Parameter_STRING_010_Caption );
            MessageBox.Show( StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_COPY_WORNING), Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );

            return false;
        }
        /// <summary>
        /// 貼付け前処理
        /// </summary>
        public virtual bool PreprocessForPasteData()
        {
            // Pasting the whole data set is always refused with a message, whatever the edit
            // state.
            string Caption = StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_STRING_010_Caption);
            MessageBox.Show( StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_PASTE_WORNING), Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );

            return false;
        }
        /// <summary>
        /// 削除前処理
        /// </summary>
        public virtual bool PreprocessForDeleteData() { return true; }
        /// <summary>
        /// Jump機能(表示/非表示時使用)
        /// </summary>
        public void Jump(Dictionary<string, string> jumpInfoDic)
        {
            // Builds ParamEventArgs from the optional PI entry and asks the editor to show that
            // parameter. Example: {PI: "NodeID=12,SubInfo=3"} gives dwParam1 12 and dwParam2 3,
            // and dwParam3 keeps the value it was created with. A non-numeric value or a malformed
            // PI string throws into the catch, which shows an invalid-input message instead of
            // passing the exception on.
            try
            {
                ParamEventArgs e = new ParamEventArgs();

                if (jumpInfoDic.ContainsKey(PositionInfoforCheck))
                {
                    Dictionary<string, string> jumpInfo = ParsePI(jumpInfoDic[PositionInfoforCheck]);

                    if (jumpInfo.ContainsKey(NodeIDforCheck))
                    {
                        e.dwParam1 = uint.Parse(jumpInfo[NodeIDforCheck]);
                    }
                    if (jumpInfo.ContainsKey(SubInfoforCheck))
                    {
                        e.dwParam2 = uint.Parse(jumpInfo[SubInfoforCheck]);
                    }
                    if (jumpInfo.ContainsKey(SubInfo2forCheck))
                    {
                        e.dwParam3 = uint.Parse(jumpInfo[SubInfo2forCheck]);
                    }
                }

                IBaseEditorControl ibec = m_BaseEditorCtrl as IBaseEditorControl;
                // Skipped when no editor is hosted or when the editor does not implement
                // IBaseEditorControl.
                if (null != ibec) { ibec.ActiveParameter(e); }
            }
            catch (System.Exception)
            {

                MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_invalidMessage)                    ,
                    StringResource.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Asterisk, 
                    MessageBoxDefaultButton.Button1
                );
            }
        }
        /// <summary>
        /// Splits "a=1,b=2" on commas, then on '=', into {a:1, b:2}. A piece with no '=' makes
        /// key_value[1] throw, a repeated key makes Add throw, and anything after a second '=' is
        /// dropped; Jump's catch handles the throws.
        /// </summary>
        private Dictionary<string, string> ParsePI(string pi)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();
            foreach (var item in pi.Split(new char[] { ',' }))
            {
                string[] key_value = item.Split(new char[] { '=' });
                ret.Add(key_value[PositionInfoKey], key_value[PositionInfoValue]);
            }
            return ret;
        }

        /// <summary>
        /// アンドゥができるか返す
        /// </summary>
        /// <returns></returns>
        public virtual bool CanUndo()
        {
            // Undo and redo availability come straight from m_UndoInfoCtrl.
            return m_UndoInfoCtrl.CanUndo();
        }
        /// <summary>
        /// アンドゥ操作が呼び出された時の処理
        /// </summary>
        public virtual void Undo()
        {
            // Undo fills OperationData by ref; RestoreEditOperation returns early if it is still
            // null, so an empty history leaves the editor untouched.
            OperationData OperationData = null;

            m_UndoInfoCtrl.Undo(ref OperationData);
            this.RestoreEditOperation(OperationData);
        }
        /// <summary>
        /// リドゥができるか返す
        /// </summary>
        /// <returns></returns>
        public virtual bool CanRedo()
        {
            return m_UndoInfoCtrl.CanRedo();
        }
        /// <summary>
        /// リドゥ操作が呼び出された時の処理
        /// </summary>
        public virtual void Redo()
        {
            OperationData OperationData = null;

            m_UndoInfoCtrl.Redo(ref OperationData);
            this.RestoreEditOperation(OperationData);
        }
        /// <summary>
        /// コピーができるか返す
        /// </summary>
        /// <returns></returns>
        public virtual bool CanCopy()
        {
            return true;
        }
        /// <summary>
        /// コピー操作が呼び出された時の処理
        /// </summary>
        public virtual void Copy()
        {
            // A focused search box or guidance box handles the copy itself; the editor copies only
            // when neither has focus. Cut and Paste follow the same rule.
            if ( OtherControl_EditOperation(EditOperationType.Copy) )
            {
                return;
            }
            (m_BaseEditorCtrl as IBaseEditorControl).Copy();
        }
        /// <summary>
        /// 切り取りができるか返す
        /// </summary>
        /// <returns></returns>
        public virtual bool CanCut()
        {
            return true;
        }
        /// <summary>
        /// 切り取り操作が呼び出された時の処理
        /// </summary>
        public virtual void Cut()
        {
            if ( OtherControl_EditOperation(EditOperationType.Cut) )
            {
                return;
            }
            (m_BaseEditorCtrl as IBaseEditorControl).Cut();
        }
        /// <summary>
        /// 貼り付けができるか返す
        /// </summary>
        /// <returns></returns>
        public virtual bool CanPaste()
        {
            return true;
        }
        /// <summary>
        /// 貼り付け操作が呼び出された時の処理
        /// </summary>
        public virtual void Paste()
        {
            if ( OtherControl_EditOperation(EditOperationType.Paste) )
            {
                return;
            }
            (m_BaseEditorCtrl as IBaseEditorControl).Paste();
        }

        /// <summary>
        /// 初期仕様復帰ボタン・クリック時に呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DefaultButton_Click(object sender, EventArgs e)
        {
            // Button clicks only forward to virtual handlers, so overrides can change the behavior
            // without rewiring events.
            this.OnDefaultButton();
        }

        /// <summary>
        /// FX3U仕様復帰ボタン・クリック時に呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FX3USetButton_Click(object sender, EventArgs e)
        {
            this.OnFX3UDefaultButton();
        }
        /// <summary>
        /// 整合チェックボタン・クリック時に呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckButton_Click(object sender, EventArgs e)
        {
			// Queries hardware support again on each click; the result picks OnCheckButton or the
			// OnCheck hook, which is empty in this class.
			Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider provider = null;
			new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out provider);
			int iSupportInfo = provider.GetSupportInfo((ulong)Mileria.GXW3.HardwareInfo.Managed.HWINFO_MODULE.FX3U, (ulong)Mileria.GXW3.HardwareInfo.Managed.HWINFO_ITEM.COMMON_INTEGRITYOPTSET);

			if ( iSupportInfo == (int)(Mileria.GXW3.HardwareInfo.Managed.HWINFO_RETURN.HW_RET_TRUE))
			{
				this.OnCheckButton();
			}
			else 
			{
            	this.OnCheck();
 			}
		}
        /// <summary>
        /// OKボタン・クリック時に呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, EventArgs e)
        {
			// Same support query as the check button: OnOKButton when supported, otherwise the
			// OnOK hook, which is empty here.
			Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider provider = null;
			new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out provider);
			int iSupportInfo = provider.GetSupportInfo((ulong)Mileria.GXW3.HardwareInfo.Managed.HWINFO_MODULE.FX3U, (ulong)Mileria.GXW3.HardwareInfo.Managed.HWINFO_ITEM.COMMON_INTEGRITYOPTSET);

			if ( iSupportInfo == (int)(Mileria.GXW3.HardwareInfo.Managed.HWINFO_RETURN.HW_RET_TRUE))
			{
            	this.OnOKButton();
			}
			else
			{
				this.OnOK();
			}
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            this.OnClearButton();
        }

        /// <summary>
        /// 初期仕様復帰ボタン押下時処理
        /// </summary>
        protected virtual void OnDefaultButton()
        {
            // Restores defaults only for the active group, after a Yes/No prompt whose default is
            // No.
            string Caption = StringResource.Instance.GetString( GXW3StringID.STRID_SBWorkWindow_Parameter_STRING_010_Caption );
            DialogResult result = MessageBox.Show( StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_DEFAULT_WORNING), Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2 );
            if ( result == DialogResult.Yes )
            {
                (m_BaseEditorCtrl as IBaseEditorControl).RestoreDefaultValue(this.m_stActiveGroup.wGroupID);
            }
        }
        /// <summary>
        /// FX3U仕様復帰ボタン押下時処理
        /// </summary>
        protected virtual void OnFX3UDefaultButton()
        {
            // Same confirm-and-restore as OnDefaultButton in this class, acting on the active
            // group.
            string Caption = StringResource.Instance.GetString( GXW3StringID.STRID_SBWorkWindow_Parameter_STRING_010_Caption );
            DialogResult result = MessageBox.Show( StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_DEFAULT_WORNING), Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2 );
            if ( result == DialogResult.Yes )
            {
                (m_BaseEditorCtrl as IBaseEditorControl).RestoreDefaultValue(this.m_stActiveGroup.wGroupID);
            }
        }
        /// <summary>
        /// 整合チェックボタン押下時処理
        /// </summary>
        protected virtual void OnCheckButton()
        {
            // A success box appears only when the check passes; a failed check shows nothing from
            // here.
            if ( (m_BaseEditorCtrl as IBaseEditorControl).CheckEditValue(this.m_stActiveGroup.wGroupID) )
            {
                string Caption = StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_STRING_010_Caption);
                MessageBox.Show( StringResource.Instance.GetString(GXW3StringID.STRID_SBWorkWindow_Parameter_CHECK_NORMAL), Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            }
        }
        /// <summary>
        /// OKボタン押下時処理
        /// </summary>
        protected virtual bool OnOKButton()
        {
            // On success the parent is notified, the tree icons are refreshed and the undo history
            // is cleared, so undo cannot step back past the applied values. On failure nothing
            // else happens and false is returned.
            bool ret = (m_BaseEditorCtrl as IBaseEditorControl).ApplyEditValue();
            if ( ret )
            {
                this.NotifyApplicationEventHandler( this, new EventArgs() );
                this.UpdateData();
                m_UndoInfoCtrl.ClearAllData();
            }
            return ret;
        }
        protected virtual void OnClearButton()
        {
            // After confirmation, clears the active group's values. This path requires the hosted
            // editor to be a ChannelParameterControl, because the cast throws for any other type.
            string Caption = StringResource.Instance.GetString( GXW3StringID.STRID_SBWorkWindow_Parameter_STRING_010_Caption );
            // メッセージを出す
            DialogResult result = MessageBox.Show(
                StringResource.Instance.GetString( GXW3StringID.STRID_SBWorkWindow_Parameter_PlugInStationList_NullParameterWarning )
                , Caption
                , MessageBoxButtons.YesNo
                , MessageBoxIcon.Exclamation
                , MessageBoxDefaultButton.Button2
            );
            if ( result == DialogResult.Yes )
            {
                ((ChannelParameterControl)(object)m_BaseEditorCtrl).ClearValue(m_stActiveGroup.wGroupID);
            }
        }
        /// <summary>
        /// 整合チェックボタン押下時処理
        /// </summary>
        protected virtual void OnCheck()
        {
        }
        /// <summary>
        /// OKボタン押下時処理
        /// </summary>
        protected virtual void OnOK()
        {
        }
        /// <summary>
        /// パラメータ設定カーソルジャンプ処理
        /// </summary>
        /// <param name="dwColumn"></param>
        /// <param name="dwHorizontal"></param>
        protected virtual void JumpCursor(uint dwColumn, uint dwHorizontal)
        {
        }
        /// <summary>
        /// 指定パラメータの表示
        /// </summary>
        protected virtual bool DisplayParameterData(ushort wGroupID)
        {
            // Returning false makes OnChangeParameterGroup stop after switching m_stActiveGroup,
            // with no cursor jump; overrides return true once the group is displayed.
            return false;
        }
        /// <summary>
        /// undo redo処理
        /// </summary>
        /// <param name="OperationData"></param>
        public virtual void RestoreEditOperation(OperationData OperationData)
        {
            // Null means there was nothing to undo or redo.
            if ( OperationData == null )
            {
                return;
            }
            (m_BaseEditorCtrl as IBaseEditorControl).RestoreEditOperation(OperationData);
        }

        /// <summary>
        /// 局情報帳票印刷のPrintParamObjectから呼ばれる
        /// </summary>
        /// <param name="args"></param>
        public virtual void ActiveParameter(ParamEventArgs args)
        {
            (m_BaseEditorCtrl as IBaseEditorControl).ActiveParameter( args );
        }

        /// <summary>
        /// ツリーに登録されていないパラメータグループを削除する
        /// </summary>
        /// <param name="InvalidGroupIDList"></param>
        public void UpdateParameterTree( List<uint> InvalidGroupIDList )
        {
            // Rebuilds the whole tree the same way as DisplayParameterGroup but skips every entry
            // whose group ID is in InvalidGroupIDList, so a listed group disappears together with
            // its children. Example: entries (1,A), (1,B), (2,C) with the list {1} leave one
            // top-level node, C.
            TreeNode MyNode = new TreeNode();
            ushort wPreviousGroupID = NoGroupID;

            this.TreeView_Parameter.Nodes.Clear();
            foreach ( var stGroupInfo in m_stGroupArray )
            {
                int iFindIdx = InvalidGroupIDList.FindIndex(delegate(uint dwGroupID){
                    return ( dwGroupID == stGroupInfo.wGroupID );
                });
                if ( iFindIdx == -1 )
                {
                    // An entry continues the current group only when its ID equals the last
                    // top-level node's ID; child nodes always get image 0.
                    if ( wPreviousGroupID == stGroupInfo.wGroupID && NoGroupID != wPreviousGroupID )
                    {
                        TreeNode myChildNode = new TreeNode( stGroupInfo.strCategoryLabel );
                        myChildNode.ImageIndex = 0;
                        myChildNode.SelectedImageIndex = 0;
                        MyNode.Nodes.Add( myChildNode );
                    }
                    else
                    {
                        MyNode = new TreeNode();
                        MyNode.Text = stGroupInfo.strCategoryLabel;
                        MyNode.ImageIndex = stGroupInfo.iIconImageIndex;
                        MyNode.SelectedImageIndex = stGroupInfo.iIconImageIndex;
                        wPreviousGroupID = stGroupInfo.wGroupID;
                        TreeView_Parameter.Nodes.Add( MyNode );
                    }
                }
            }
        }
        /// <summary>
        /// ノードの選択が変わる前に呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void ParameterTreeView_BeforeSelect( object sender, TreeViewCancelEventArgs e )
        {
            // Resets the colors of the outgoing category and group before the tree moves to the
            // new node.
            this.ChangeCategoryColorSelectDefault( m_stActiveGroup.wCategoryID );
            this.ChangeGroupColorSelectDefault( m_stActiveGroup.wGroupID );
        }
        /// <summary>
        /// カテゴリの色を変更する
        /// </summary>
        protected virtual void ChangeCategoryColorSelectDefault(ushort wCategoryID)
        {
            this.SetCategoryColorSelectPattern( wCategoryID, Group_ColorPattern.Default );
        }
        /// <summary>
        /// 大項目の色を変更する
        /// </summary>
        protected virtual void ChangeGroupColorSelectDefault(ushort wGroupID)
        {
            this.SetGroupColorSelectPattern( wGroupID, Group_ColorPattern.Default );
        }
        /// <summary>
        /// ノードの選択が変わった後に呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ParameterTreeView_AfterSelect( object sender, TreeViewEventArgs e )
        {
            OnChangeParameterGroup();
        }
        /// <summary>
        /// 派生の表示グループリストの取得
        /// </summary>
        /// <param name="stGroupList"></param>
        protected void GetGroupInfo( ref List<ST_PARAMETER_GROUP> stGroupList )
        {
            // Hands back the live list, not a copy, so callers read and change m_stGroupArray
            // itself.
            stGroupList = m_stGroupArray;
        }
        /// <summary>
        /// 表示グループの登録
        /// </summary>
        protected bool DisplayParameterGroup()
        {
            // Returns false and leaves the tree untouched when there are no entries. Example:
            // (1,Base), (1,Sub1), (2,Other) builds Base with the child Sub1, then Other as a
            // second top-level node.
            TreeNode MyNode = new TreeNode();
            List<ST_PARAMETER_GROUP> stGroupList = new List<ST_PARAMETER_GROUP>();
            ushort wPreviousGroupID = NoGroupID;

            this.GetGroupInfo( ref stGroupList );
            if ( stGroupList.Count == NoGroupArray )
            {
                return false;
            }

            this.TreeView_Parameter.Nodes.Clear();
            foreach ( var stGroupInfo in stGroupList )
            {
                // The sentinel start value sends the first entry to the else branch, so the
                // placeholder MyNode never receives children.
                if ( wPreviousGroupID == stGroupInfo.wGroupID && NoGroupID != wPreviousGroupID )
                {
                    TreeNode myChildNode = new TreeNode( stGroupInfo.strCategoryLabel );
                    myChildNode.ImageIndex = 0;
                    myChildNode.SelectedImageIndex = 0;
                    MyNode.Nodes.Add( myChildNode );
                }
                else
                {
                    MyNode = new TreeNode();
                    MyNode.Text = stGroupInfo.strCategoryLabel;
                    MyNode.ImageIndex = stGroupInfo.iIconImageIndex;
                    MyNode.SelectedImageIndex = stGroupInfo.iIconImageIndex;
                    wPreviousGroupID = stGroupInfo.wGroupID;
                    TreeView_Parameter.Nodes.Add( MyNode );
                }
            }

            return true;
        }
        /// <summary>
        /// カテゴリ情報の取得
        /// </summary>
        /// <param name="wCategoryID"></param>
        /// <param name="stGroupInfo"></param>
        /// <returns></returns>
        protected bool GetCategoryInfo(ushort wCategoryID, ref ST_PARAMETER_GROUP stGroupInfo)
        {
            // The first entry with the category ID wins, and stGroupInfo is written only when one
            // is found.
            bool bFound = false;

            foreach ( var stTmpGroupInfo in m_stGroupArray )
            {
                if ( stTmpGroupInfo.wCategoryID == wCategoryID )
                {
                    bFound = true;
                    stGroupInfo = stTmpGroupInfo;
                    break;
                }
            }
            return bFound;
        }

        /// <summary>
        /// グループID取得
        /// </summary>
        /// <param name="wCategoryID"></param>
        /// <param name="wGroupID"></param>
        /// <returns></returns>
        protected bool GetGroupID(ushort wCategoryID, ref ushort wGroupID)
        {
            // wGroupID keeps the value passed in when the category is unknown.
            ST_PARAMETER_GROUP stGroupInfo = new ST_PARAMETER_GROUP();

            bool bRet = this.GetCategoryInfo( wCategoryID, ref stGroupInfo );
            if (bRet)
            {
                wGroupID = stGroupInfo.wGroupID;
            }
            return bRet;
        }
        /// <summary>
        /// ジャンプ行情報取得
        /// </summary>
        /// <param name="wCategoryID"></param>
        /// <param name="dwJumpInfo"></param>
        /// <returns></returns>
        protected bool GetJumpInfo(ushort wCategoryID, ref uint dwJumpInfo)
        {
            // dwJumpInfo keeps the value passed in when the category is unknown.
            ST_PARAMETER_GROUP stGroupInfo = new ST_PARAMETER_GROUP();

            bool bRet = this.GetCategoryInfo( wCategoryID, ref stGroupInfo );
            if (bRet)
            {
                dwJumpInfo = stGroupInfo.dwJumpRow;
            }
            return bRet;
        }
        /// <summary>
        /// 現在表示中のパラメータグループと同じかの判別
        /// </summary>
        /// <param name="wGroupID"></param>
        /// <returns></returns>
        protected bool CheckSameParameterGroup(ushort wGroupID)
        {
            bool bRet = false;
            if ( wGroupID ==  m_stActiveGroup.wGroupID)
            {
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// ツリーの項目の選択
        /// </summary>
        protected virtual void OnChangeParameterGroup()
        {
            // Order matters: the new entry becomes m_stActiveGroup before SwitchingCheckParameter
            // and DisplayParameterData run, and is rolled back to the previous entry if
            // SwitchingCheckParameter refuses. Selecting another node of the same group skips both
            // calls and goes straight to the cursor jump.
            ST_PARAMETER_GROUP stSelectGroup = new ST_PARAMETER_GROUP();
            uint dwJumpInfo = NoJumpInfo;
            // Nothing changes when the selected node's text matches no entry.
            if ( !this.GetSelectGroupInfo( ref stSelectGroup ) )
            {
                return;
            }
            bool bParameter = this.CheckSameParameterGroup(stSelectGroup.wGroupID);
            ST_PARAMETER_GROUP stPreviousGroup = new ST_PARAMETER_GROUP();
            // Holds the outgoing entry for the rollback below.
            stPreviousGroup = m_stActiveGroup;
            m_stActiveGroup = stSelectGroup;
            //条件を満たしていないのに、選択を変更した時、再度前回のツリーに戻すと、これが機能停止する
            m_bJumpSelectGroup = false;
            if ( !bParameter )
            {
                if ( !SwitchingCheckParameter(stPreviousGroup.wGroupID) )
                {
                    m_stActiveGroup = stPreviousGroup;
                    return; //falseが返ってきた場合は処理の継続が続行不可と言うこと
                }
                if ( !DisplayParameterData(stSelectGroup.wGroupID) )
                {
                    m_bJumpSelectGroup = true;
                    return;
                }
            }

            if ( GetJumpInfo(stSelectGroup.wCategoryID, ref dwJumpInfo) )
            {
                // A jump row of 0 becomes 1, so the cursor always lands on a real row: dwJumpRow 0
                // gives JumpCursor(1, 1) and 5 gives JumpCursor(1, 5).
                if ( 0 == dwJumpInfo )
                {
                    dwJumpInfo = No1JumpInfo;
                }
                JumpCursor( No1JumpInfo, dwJumpInfo );
            }

            ushort wGroupID = NoGroupArray;
            ushort wCategoryIndex = NoGroupArray;
            GetGroupIndexInfo(m_stActiveGroup.wCategoryID, ref wGroupID, ref wCategoryIndex);
            // When the chosen entry is a group's top-level node and that node has children, the
            // active entry becomes the category whose ID is one higher, the first child when
            // category IDs run in order inside the group. If no entry has that ID, GetCategoryInfo
            // leaves m_stActiveGroup unchanged.
            if (wCategoryIndex == No1CategoryIdx && this.TreeView_Parameter.SelectedNode.Nodes.Count != NoGroupArray)
            {
                GetCategoryInfo((ushort)(m_stActiveGroup.wCategoryID + CategoryIDIdxOffset), ref m_stActiveGroup);
            }

            m_bJumpSelectGroup = true;
        }
        /// <summary>
        /// 現在選択状態にあるグループ情報取得
        /// </summary>
        /// <param name="stSelectGroup"></param>
        /// <returns></returns>
        protected bool GetSelectGroupInfo(ref ST_PARAMETER_GROUP stSelectGroup)
        {
            // Matches the selected node to an entry by its label and needs a node to be selected.
            // A top-level node leaves iSelectNodeParent at 0, so the first entry with that label
            // is taken; a child must also match the parent's group ID, which keeps equal labels
            // under different groups apart.
            List<ST_PARAMETER_GROUP> stGroupList = new List<ST_PARAMETER_GROUP>();
            string strSelectNode = "";
            int iSelectNodeParent = NoNodeIDGroup;
            bool bFound = false;

            this.GetGroupInfo(ref stGroupList);
            strSelectNode = this.TreeView_Parameter.SelectedNode.Text;
            if (this.TreeView_Parameter.SelectedNode.Parent != null)
            {
                // A child's group ID is taken from the entry whose label matches its parent, and
                // falls back to the parent's position plus one when no entry matches.
                string strParentNode = this.TreeView_Parameter.SelectedNode.Parent.Text;
                int iParentEntry = stGroupList.FindIndex(delegate(ST_PARAMETER_GROUP Group) { return strParentNode == Group.strCategoryLabel; });
                iSelectNodeParent = (iParentEntry != -1) ? stGroupList[iParentEntry].wGroupID : this.TreeView_Parameter.SelectedNode.Parent.Index + GroupIDIdxOffset;
            }

            foreach (var stGroup in stGroupList)
            {
                if (strSelectNode == stGroup.strCategoryLabel)
                {
                    if (iSelectNodeParent == stGroup.wGroupID || iSelectNodeParent == NoNodeIDGroup)
                    {
                        bFound = true;
                        stSelectGroup = stGroup;
                        break;
                    }
                }
            }
            return bFound;
        }
        /// <summary>
        /// ツリーに表示されているグループ順でのインデックス情報の取得
        /// </summary>
        /// <param name="wCategoryID"></param>
        /// <param name="wGroupID"></param>
        /// <param name="wCategoryIndex"></param>
        /// <returns></returns>
        protected bool GetGroupIndexInfo(ushort wCategoryID, ref ushort wGroupID, ref ushort wCategoryIndex)
        {
            // Walks m_stGroupArray counting each entry's position inside its group. Example:
            // (group 1, cat 10), (1, 11), (1, 12), (2, 20): category 10 gives group 1 and index
            // 0xFFFF (the top-level node), 11 gives index 0, 12 gives index 1, and 20 gives group
            // 2 and 0xFFFF. Both outputs are left unchanged when the category is absent.
            bool bFound = false;
            ushort wGroupIDCnt = NoGroupArray;
            short wCategoryIndexCnt = GroupIDDefault;

            foreach (var stGroup in m_stGroupArray)
            {
                if (stGroup.wGroupID == wGroupIDCnt)
                {
                    wCategoryIndexCnt++;
                }
                else
                {
                    wCategoryIndexCnt = GroupIDDefault;
                    wGroupIDCnt = stGroup.wGroupID;
                }
                if (stGroup.wCategoryID == wCategoryID)
                {
                    bFound = true;
                    wGroupID = stGroup.wGroupID;
                    if (ConsistentBoundaryValue > wCategoryIndexCnt)
                    {
                        // A negative counter means the entry is the first of its group, so it is
                        // the top-level node itself.
                        wCategoryIndex = No1CategoryIdx;
                        break;
                    }
                    wCategoryIndex = (ushort)wCategoryIndexCnt;
                    break;
                }
            }
            return bFound;
        }
        /// <summary>
        /// 大項目の背景色を変更する
        /// </summary>
        protected void SetBackGroundColorForGroup(ushort wCategoryID, ushort wGroupID, Color wBackGroundColor)
        {
            // Group 0, IDs above the top-level node count and unknown categories are ignored. The
            // caller's wGroupID picks the top-level node, and wCategoryIndex picks either that
            // node (0xFFFF) or one of its children.
            ushort wGroupPosition = NoGroupArray;
            ushort wCategoryIndex = NoGroupArray;

            //無効なパラメータだった
            if (wGroupID == NoGroupArray || this.TreeView_Parameter.Nodes.Count < wGroupID || !GetGroupIndexInfo(wCategoryID, ref wGroupPosition, ref wCategoryIndex) )
            {
                return;
            }

            if ( wCategoryIndex == No1CategoryIdx)
            {
                this.TreeView_Parameter.Nodes[wGroupID - GroupIDIdxOffset].BackColor = wBackGroundColor;
            }
            else
            {
                this.TreeView_Parameter.Nodes[wGroupID - GroupIDIdxOffset].Nodes[wCategoryIndex].BackColor = wBackGroundColor;
            }
        }
        /// <summary>
        /// 大項目の前景色を変更する
        /// </summary>
        protected void SetForeColorForGroup(ushort wCategoryID, ushort wGroupID, Color wForeColor)
        {
            // Same addressing as SetBackGroundColorForGroup, applied to the text color.
            ushort wGroupPosition = NoGroupArray;
            ushort wCategoryIndex = NoGroupArray;

            //無効なパラメータだった
            if (wGroupID == NoGroupArray || this.TreeView_Parameter.Nodes.Count < wGroupID || !GetGroupIndexInfo(wCategoryID, ref wGroupPosition, ref wCategoryIndex) )
            {
                return;
            }

            if ( wCategoryIndex == No1CategoryIdx)
            {
                this.TreeView_Parameter.Nodes[wGroupID - GroupIDIdxOffset].ForeColor = wForeColor;
            }
            else
            {
                this.TreeView_Parameter.Nodes[wGroupID - GroupIDIdxOffset].Nodes[wCategoryIndex].ForeColor = wForeColor;
            }
        }
        /// <summary>
        /// ツリーのグループの色を変更する
        /// </summary>
        /// <param name="wGroupID"></param>
        /// <param name="wSetPattern"></param>
        protected void SetGroupColorSelectPattern(ushort wGroupID, Group_ColorPattern wSetPattern)
        {
            //無効なパラメータだった
            if (wGroupID == NoGroupArray || this.TreeView_Parameter.Nodes.Count < wGroupID)
            {
                return;
            }

            // Each pattern sets both colors of the top-level node at wGroupID - 1, and the guard
            // above has already dropped 0 and IDs beyond the node count. Any other pattern leaves
            // the node as it is.
            switch ( wSetPattern )
            {
            case Group_ColorPattern.Default:
                this.TreeView_Parameter.Nodes[wGroupID - GroupIDIdxOffset].BackColor = ColorDefine.TreeView_BackColor_Default;
                this.TreeView_Parameter.Nodes[wGroupID - GroupIDIdxOffset].ForeColor = ColorDefine.ForeColor_Black;
                break;
            case Group_ColorPattern.Error:
                this.TreeView_Parameter.Nodes[wGroupID - GroupIDIdxOffset].BackColor = ColorDefine.TreeView_BackColor_Error;
                this.TreeView_Parameter.Nodes[wGroupID - GroupIDIdxOffset].ForeColor = ColorDefine.ForeColor_Error;
                break;
            case Group_ColorPattern.Select:
                this.TreeView_Parameter.Nodes[wGroupID - GroupIDIdxOffset].BackColor = ColorDefine.TreeView_BackColor_Select;
                this.TreeView_Parameter.Nodes[wGroupID - GroupIDIdxOffset].ForeColor = ColorDefine.ForeColor_Black;
                break;
            default:
                break;
            }
        }
        /// <summary>
        /// カテゴリの色を変更する
        /// </summary>
        protected void SetCategoryColorSelectPattern(ushort wCategoryID, Group_ColorPattern wSetPattern)
        {
            // Resolves the category to its group and child index. A top-level entry is colored
            // through SetGroupColorSelectPattern and a child is colored directly, so index 1 in
            // group 2 is Nodes[1].Nodes[1].
            ushort wGroupPosition = NoGroupArray;
            ushort wCategoryIndex = NoGroupArray;

            if ( !GetGroupIndexInfo(wCategoryID, ref wGroupPosition, ref wCategoryIndex) )
            {
                return;
            }

            if (wCategoryIndex == No1CategoryIdx)
            {
                SetGroupColorSelectPattern(wGroupPosition, wSetPattern);
                return;
            }

            switch (wSetPattern)
            {
            case Group_ColorPattern.Default:
                this.TreeView_Parameter.Nodes[wGroupPosition - GroupIDIdxOffset].Nodes[wCategoryIndex].BackColor = ColorDefine.TreeView_BackColor_Default;
                this.TreeView_Parameter.Nodes[wGroupPosition - GroupIDIdxOffset].Nodes[wCategoryIndex].ForeColor = ColorDefine.ForeColor_Black;
                break;
            case Group_ColorPattern.Error:
                this.TreeView_Parameter.Nodes[wGroupPosition - GroupIDIdxOffset].Nodes[wCategoryIndex].BackColor = ColorDefine.TreeView_BackColor_Error;
                this.TreeView_Parameter.Nodes[wGroupPosition - GroupIDIdxOffset].Nodes[wCategoryIndex].ForeColor = ColorDefine.ForeColor_Error;
                break;
            case Group_ColorPattern.Select:
                this.TreeView_Parameter.Nodes[wGroupPosition - GroupIDIdxOffset].Nodes[wCategoryIndex].BackColor = ColorDefine.TreeView_BackColor_Select;
                this.TreeView_Parameter.Nodes[wGroupPosition - GroupIDIdxOffset].Nodes[wCategoryIndex].ForeColor = ColorDefine.ForeColor_Black;
                break;
            default:
                break;
            }
        }
        /// <summary>
        /// ツリー表示内のアクティブなインデックスを得る。
        /// </summary>
        /// <param name="iGroupIndex">大項目インデックス</param>
        /// <param name="iCategoryIndex">小項目インデックス(大項目がアクティブな場合0xFFFF)</param>
        public void GetActiveTreeNode( ref int iGroupIndex, ref int iCategoryIndex )
        {
            // Leaves both outputs unchanged when nothing is selected. A top-level node reports its
            // own index, plus 0xFFFF as category when it has children; a childless top-level node
            // leaves iCategoryIndex as passed in. A child reports its parent's index and its own.
            if ( this.TreeView_Parameter.SelectedNode == null )
            {
                return;
            }

            if ( this.TreeView_Parameter.SelectedNode.Level == TopLevel)
            {
                iGroupIndex = this.TreeView_Parameter.SelectedNode.Index;
                if( this.TreeView_Parameter.SelectedNode.Nodes.Count != 0 )
                {
                    iCategoryIndex = No1CategoryIdx;
                }
            }
            else
            {
                iGroupIndex = this.TreeView_Parameter.SelectedNode.Parent.Index;
                iCategoryIndex = this.TreeView_Parameter.SelectedNode.Index;
            }
        }
        /// <summary>
        /// ツリー表示内のカテゴリの選択を変更する
        /// </summary>
        /// <param name="wCategoryID"></param>
        protected void ChangeTreeSelection(ushort wCategoryID)
        {
            // Selects the first node, depth-first, whose text equals the category's label; unknown
            // categories, missing nodes and the node already selected are ignored.
            ST_PARAMETER_GROUP stGroup = new ST_PARAMETER_GROUP();

            if ( !GetCategoryInfo( wCategoryID, ref stGroup ) )
            {
                return;
            }
            TreeNode TgtNode = SearchTreeNode(TreeView_Parameter.Nodes, stGroup.strCategoryLabel);
            if (TgtNode == null)
            {
                return;
            }
            if ( TgtNode == this.TreeView_Parameter.SelectedNode )
            {
                return;
            }
            // AfterSelect is detached while selecting, so OnChangeParameterGroup does not run and
            // m_stActiveGroup is set directly, skipping the switch check and display step.
            // BeforeSelect still fires and resets the old selection's colors.
            TreeView_Parameter.AfterSelect -= ParameterTreeView_AfterSelect;
            TreeView_Parameter.SelectedNode = TgtNode;
            TreeView_Parameter.AfterSelect += ParameterTreeView_AfterSelect;
            m_stActiveGroup = stGroup;
        }
        /// <summary>
        /// ガイダンス情報を更新する
        /// </summary>
        /// <param name="strGuidance"></param>
        protected void UpdateGuidance(string strGuidance)
        {
            // Putting the caret at index 0 scrolls back to the top, and Update repaints at once
            // instead of waiting for the message loop.
            GuidanceView.Text = strGuidance;
            // 行頭スクロール
            GuidanceView.SelectionStart = GVSelectionStartIdx;
            GuidanceView.Update();
        }
        /// <summary>
        /// データのアップデート
        /// </summary>
        protected void UpdateData()
        {
            // Refreshes the tree's status icons; registered as the editor's UpdateData callback
            // and also run after a successful OK.
            var UpdateTarget = (IBaseEditorControl)(object)m_BaseEditorCtrl;
            // 連動ツリー修正
            this.UpdateParameterTreeStatus();
        }
        /// <summary>
        /// 編集中のパラメータの再初期化
        /// </summary>
        protected virtual void Reinitialize()
        {
        }
        /// <summary>
        /// 局情報帳票印刷のPrintParamObjectから呼ばれる
        /// </summary>
        /// <param name="stPartsEditorInfo"></param>
        protected virtual void ChangeToPrintBaseEditorClassName( ref ST_PARTSEDITOR_INFO stPartsEditorInfo )
        {
        }
        /// <summary>
        /// 基本エディタの取得
        /// </summary>
        /// <param name="llDataElementID"></param>
        protected virtual bool PreparePartsEditors( ulong llDataElementID )
        {
            // Returns false at each failing step: connection, reading the editor info, an empty
            // info list, or editor creation. Only the first info entry is used; it goes through
            // ChangeToPrintBaseEditorClassName by ref in a local and is stored back before the
            // editor is created from it.
            ParameterDataAccessor PDAccess = new ParameterDataAccessor();
            if ( !PDAccess.ConnectParameterData(llDataElementID) )
            {
                return false;
            }
            List<ST_PARTSEDITOR_INFO> stPartsEditorInfo = new List<ST_PARTSEDITOR_INFO>();
            if ( !PDAccess.GetPartsEditorInfo(ref stPartsEditorInfo) )
            {
                return false;
            }
            if ( stPartsEditorInfo.Count == 0 )
            {
                return false;
            }

            ST_PARTSEDITOR_INFO stEditorInfo = stPartsEditorInfo[0];
            this.ChangeToPrintBaseEditorClassName( ref stEditorInfo );
            stPartsEditorInfo[0] = stEditorInfo;

            m_BaseEditorCtrl = CommonFunction.CreatePartsEditorObject( stPartsEditorInfo[0], m_EventTransferInstance );
            if ( m_BaseEditorCtrl == null )
            {
                return false;
            }

            // The editor is placed inside FlexGrid_PosCtrl, shown, and given focus within this
            // control.
            FlexGrid_PosCtrl.Controls.Add( m_BaseEditorCtrl );
            m_BaseEditorCtrl.Visible = true;
            this.ActiveControl = m_BaseEditorCtrl;

            // Every callback is registered under this data element ID, tying the editor's events
            // to this control's methods.
            m_EventTransferInstance.AddEventLibrary( llDataElementID );
            m_EventTransferInstance.AddNotifyNode( llDataElementID );
            m_EventTransferInstance.AddMenuHandler( llDataElementID );
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateData, new EventFuncVoid(UpdateData));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateGuidance , new EventFuncString(UpdateGuidance));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ChangeTreeSelection , new EventFuncUInt16(ChangeTreeSelection));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Reinitialize, new EventFuncVoid(Reinitialize));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateTreeStatus, new EventFuncVoid(UpdateParameterTreeStatus));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ShowContextMenu , new EventFuncPoint(ShowContextMenu));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.RegistOperationData, new EventFuncOPData(RegistOperationData));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateParameterTree , new EventFuncUInt32List(UpdateParameterTree));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ActiveParameter , new EventFuncParamArgs(ActiveParameter));

            ( m_BaseEditorCtrl as IBaseEditorControl ).InitializeControl( llDataElementID );
            return true;
        }
        /// <summary>
        /// ツリービューから指定された文字列でツリーノードの検索
        /// </summary>
        /// <param name="TreeCollection"></param>
        /// <param name="szSearchName"></param>
        /// <returns>ノードの参照</returns>
        private TreeNode SearchTreeNode( TreeNodeCollection TreeCollection, string szSearchName)
        {
            // Depth-first and pre-order: a node is tested before its children and the first match
            // wins, so duplicate labels resolve to the earliest node. Returns null when nothing
            // matches.
            foreach (TreeNode MyChilde in TreeCollection)
            {
                if (MyChilde.Text.Equals(szSearchName))
                {
                    return MyChilde;
                }
                if (MyChilde.Nodes != null)
                {
                    TreeNode MyChildChilde = SearchTreeNode(MyChilde.Nodes, szSearchName);
                    if ( MyChildChilde != null )
                    {
                        return MyChildChilde;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 複数状態のIconを表示するImageListの作成をする
        /// </summary>
        private void CreateIconImageList()
        {
            // Images 0 to 2 are the status marks (keys Status_Default, Status_Changed,
            // Status_Error) and each image from 3 on is a base icon. Each base icon gets a copy
            // with the changed mark drawn at (2,2), appended in order, followed by a copy with the
            // error mark. With 25 images iCnt is 22: base 3 has its changed copy at 25 and its
            // error copy at 47, so changed = base + 22 and error = base + 44, the two offsets
            // stored at the end.
            Bitmap MyIcon = new Bitmap(ParameterTree_ImageList.Images[1]);
            Bitmap MyError = new Bitmap(ParameterTree_ImageList.Images[2]);
            MyIcon.MakeTransparent(ColorDefine.Icon_TransparentColor);
            MyError.MakeTransparent(ColorDefine.Icon_TransparentColor);

            int iCnt = ParameterTree_ImageList.Images.Count - 3;
            Bitmap MyImage = null;
            for (int i = 0; i < iCnt; i++)
            {
                MyImage = new Bitmap(ParameterTree_ImageList.Images[i + 3]);
                Graphics g = Graphics.FromImage(MyImage);
                g.DrawImage(MyIcon, IconImageX, IconImageY, MyIcon.Width, MyIcon.Height);
                ParameterTree_ImageList.Images.AddStrip(MyImage);
                g.Dispose();
                MyImage.Dispose();
            }
            for (int i = 0; i < iCnt; i++)
            {
                MyImage = new Bitmap(ParameterTree_ImageList.Images[i + 3]);
                Graphics g = Graphics.FromImage(MyImage);
                g.DrawImage(MyError, IconImageX, IconImageY, MyError.Width, MyError.Height);
                ParameterTree_ImageList.Images.AddStrip(MyImage);
                g.Dispose();
                MyImage.Dispose();
            }

            m_iChangedIconOffset = iCnt;
            m_iErrorIconOffset = iCnt * ErrorIconImageOffset;
            MyIcon.Dispose();
            MyError.Dispose();
        }
        /// <summary>
        /// ツリーのデータアップデート
        /// </summary>
        protected void UpdateParameterTreeStatus()
        {
            // Child nodes first: each child's image becomes the status CheckCategoryStatus reports
            // for its category, used directly as an image index. Top-level nodes are then set in
            // three passes, Default, Changed and Error, each able to overwrite the one before, so
            // an error anywhere below a node outranks a change, which outranks default.
            foreach ( var stGroup in m_stGroupArray )
            {
                TreeNode TSele = SearchTreeNode(TreeView_Parameter.Nodes, stGroup.strCategoryLabel);
                if (TSele == null)
                {
                    continue;
                }
                if (TSele.Level != TopLevel)
                {
                    int iCategoryChangeStatus = this.CheckCategoryStatus(stGroup.wCategoryID);
                    TSele.SelectedImageIndex = TSele.ImageIndex = iCategoryChangeStatus;
                }
            }
            // A parent gets its plain icon when any descendant shows the Default status value; a
            // childless top-level node uses its own category's status instead.
            foreach (TreeNode TreeChilde in TreeView_Parameter.Nodes)
            {
                if (CheckNodeStatus(TreeChilde.Nodes, (int)BaseEditorControl.ParameterCheckResult.Default))
                {
                    ST_PARAMETER_GROUP info = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group) { return TreeChilde.Text == Group.strCategoryLabel; });
                    int iGroupChangeStatus;
                    TreeChilde.SelectedImageIndex = TreeChilde.ImageIndex = iGroupChangeStatus = info.iIconImageIndex;
                }
                else if (TreeChilde.Nodes.Count == 0)
                {
                    if (this.CheckCategoryStatus(m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group) { return TreeChilde.Text == Group.strCategoryLabel; }).wCategoryID) == (int)BaseEditorControl.ParameterCheckResult.Default)
                    {
                        ST_PARAMETER_GROUP info = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group) { return TreeChilde.Text == Group.strCategoryLabel; });
                        int iGroupChangeStatus;
                        TreeChilde.SelectedImageIndex = TreeChilde.ImageIndex = iGroupChangeStatus = info.iIconImageIndex;
                    }
                }
            }
            // Changed pass: the parent's icon moves to its changed overlay copy, iIconImageIndex +
            // m_iChangedIconOffset.
            foreach (TreeNode TreeChilde in TreeView_Parameter.Nodes)
            {
                if (CheckNodeStatus(TreeChilde.Nodes, (int)BaseEditorControl.ParameterCheckResult.Changed))
                {
                    ST_PARAMETER_GROUP info = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group) { return TreeChilde.Text == Group.strCategoryLabel; });
                    int iGroupChangeStatus;
                    TreeChilde.SelectedImageIndex = TreeChilde.ImageIndex = iGroupChangeStatus = info.iIconImageIndex + m_iChangedIconOffset;
                }
                else if (TreeChilde.Nodes.Count == 0)
                {
                    if (this.CheckCategoryStatus(m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group) { return TreeChilde.Text == Group.strCategoryLabel; }).wCategoryID) == (int)BaseEditorControl.ParameterCheckResult.Changed)
                    {
                        ST_PARAMETER_GROUP info = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group) { return TreeChilde.Text == Group.strCategoryLabel; });
                        int iGroupChangeStatus;
                        TreeChilde.SelectedImageIndex = TreeChilde.ImageIndex = iGroupChangeStatus = info.iIconImageIndex + m_iChangedIconOffset;
                    }
                }
            }
            // The error pass runs last, so it wins when children disagree: a group with one
            // changed child and one erroneous child ends on iIconImageIndex + m_iErrorIconOffset.
            foreach (TreeNode TreeChilde in TreeView_Parameter.Nodes)
            {
                if (CheckNodeStatus(TreeChilde.Nodes, (int)BaseEditorControl.ParameterCheckResult.Error))
                {
                    ST_PARAMETER_GROUP info = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group) { return TreeChilde.Text == Group.strCategoryLabel; });
                    int iGroupChangeStatus;
                    TreeChilde.SelectedImageIndex = TreeChilde.ImageIndex = iGroupChangeStatus = info.iIconImageIndex + m_iErrorIconOffset;
                }
                else if (TreeChilde.Nodes.Count == 0)
                {
                    if (this.CheckCategoryStatus(m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group) { return TreeChilde.Text == Group.strCategoryLabel; }).wCategoryID) == (int)BaseEditorControl.ParameterCheckResult.Error)
                    {
                        ST_PARAMETER_GROUP info = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group) { return TreeChilde.Text == Group.strCategoryLabel; });
                        int iGroupChangeStatus;
                        TreeChilde.SelectedImageIndex = TreeChilde.ImageIndex = iGroupChangeStatus = info.iIconImageIndex + m_iErrorIconOffset;
                    }
                }
            }
        }
        /// <summary>
        /// ImageIndexの指定状態の検査
        /// </summary>
        /// <param name="TreeCollection"></param>
        /// <param name="iStatusType"></param>
        /// <returns></returns>
        private bool CheckNodeStatus(TreeNodeCollection TreeCollection, int iStatusType)
        {
            // Returns true as soon as any node in the subtree has ImageIndex equal to iStatusType,
            // searching depth-first; an empty collection gives false.
            foreach (TreeNode MyNode in TreeCollection)
            {
                if (MyNode.ImageIndex.Equals(iStatusType))
                {
                    return true;
                }

                if (MyNode.Nodes != null)
                {
                    bool bRet = CheckNodeStatus(MyNode.Nodes, iStatusType);
                    if ( bRet )
                    {
                        return bRet;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// カテゴリのステータスの検査
        /// </summary>
        /// <param name="wCategoryID"></param>
        /// <returns></returns>
        protected virtual ushort CheckCategoryStatus(ushort wCategoryID)
        {
            // Delegates to the editor; UpdateParameterTreeStatus uses the returned value as a
            // child node's image index.
            var UpdateTarget = m_BaseEditorCtrl as IBaseEditorControl;
            return UpdateTarget.CheckCategoryStatus(wCategoryID);
        }
        /// <summary>
        /// メニュー表示イベントの受信
        /// </summary>
        /// <param name="MousePoint"></param>
        public void ShowContextMenu(System.Drawing.Point MousePoint)
        {
            // Repackages the editor's mouse point as ContextMenuEventArgs for subscribers of
            // ShowContextMenuEventHandler.
            ContextMenuEventArgs myEventArgs = new ContextMenuEventArgs();
            myEventArgs.Point = MousePoint;
            ShowContextMenuEventHandler(this, myEventArgs);
        }
        /// <summary>
        /// undo redoの情報を登録する
        /// </summary>
        /// <param name="OperationData"></param>
        public void RegistOperationData(OperationData OperationData)
        {
            // Every edit the editor records enters the undo history here; OnOKButton clears it.
            m_UndoInfoCtrl.AddOperationData( OperationData );
        }
        /// <summary>
        /// 派生で表示が邪魔な場合は処理を足してHideにすればOK
        /// </summary>
        /// <param name="wGroupID"></param>
        /// <returns></returns>
        protected virtual bool SwitchingCheckParameter(ushort wGroupID)
        {
            // An override returns false to cancel a group switch in OnChangeParameterGroup, which
            // then restores the previous active entry.
            return true;
        }
        /// <summary>
        /// コピー・切り取り・貼付のオペレーションをフォーカスのある、Controlに振り分ける
        /// </summary>
        /// <param name="opeType"></param>
        /// <returns></returns>
        private bool OtherControl_EditOperation(EditOperationType opeType)
        {
            // The search box is checked before the guidance box; a true result tells Copy, Cut and
            // Paste not to forward to the editor.
            if ( Edit_SearchSetting.Focused )
            {
                EditOperation(opeType, Edit_SearchSetting );
                return true;
            }
            if ( GuidanceView.Focused )
            {
                EditOperation(opeType, GuidanceView);
                return true;
            }

            return false; // いずれかのコントロールでの処理を行った場合、
                          // 自Controlが持つコピー、切り取り、貼付処理は実行しない。
        }
        /// <summary>
        /// 編集関係の処理を他のコントロールから呼び出す
        /// </summary>
        /// <param name="opeType"></param>
        /// <param name="targetTextCtrl"></param>
        private void EditOperation( EditOperationType opeType, TextBox targetTextCtrl )
        {
            // Clipboard failures that surface as ExternalException are swallowed, so a failed copy
            // changes nothing and reports nothing.
            if ( EditOperationType.Copy == opeType ) 
            {
                try
                {
                    Clipboard.SetDataObject( targetTextCtrl.SelectedText );
                }
                catch ( ExternalException )
                { 
                    //ポインタが0に設定された場合、コピー中にオブジェクトが削除されています。
                    //パラメータ設定編集はコピーにおける現状機能に問題が起きず、原因不明な為、処置なし。
                }
            }
            if ( EditOperationType.Cut == opeType ) 
            {
                try
                {
                    Clipboard.SetDataObject( targetTextCtrl.SelectedText );
                }
                catch ( ExternalException )
                { 
                }
                // Cut always copies, but removes the selection only from an editable box; on the
                // read-only GuidanceView it works as a copy.
                if ( !targetTextCtrl.ReadOnly )
                {
                    targetTextCtrl.SelectedText = "";
                }
            }
            if ( EditOperationType.Paste == opeType ) 
            {
                string strPastText = null;
                try
                {
                    strPastText = Clipboard.GetText(); 
                }
                catch ( ExternalException )
                { 
                }
                // Nothing happens when the clipboard holds no text or could not be read.
                if ( string.IsNullOrEmpty( strPastText ) )
                {
                    return;
                }

                if ( !targetTextCtrl.ReadOnly )
                {
                    string strEditText;
                    int iPasteStart = targetTextCtrl.SelectionStart;

                    // Replaces the selection with the clipboard text by rebuilding the string:
                    // text abcdef with SelectionStart 2, SelectionLength 2 and clipboard XY gives
                    // abXYef, with the caret at 4 and nothing selected.
                    strEditText = targetTextCtrl.Text.Substring( TextFirstPosIdx, iPasteStart );
                    strEditText += strPastText;
                    strEditText += targetTextCtrl.Text.Substring( iPasteStart + targetTextCtrl.SelectionLength );

                    targetTextCtrl.Text = strEditText;
                    targetTextCtrl.SelectionStart = iPasteStart + strPastText.Length;
                    targetTextCtrl.SelectionLength = ClearTextSelection;
                }
            }
        }
        /// <summary>
        /// The clipboard action that Copy, Cut or Paste requested.
        /// </summary>
        private enum EditOperationType
        {
            Copy,
            Cut,
            Paste
        }

        #region 検索関係
        /// <summary>
        /// A GrayText foreground marks the placeholder prompt. The first focus clears it and
        /// switches to normal text color, and every focus selects all the text.
        /// </summary>
        private void Edit_SearchSetting_GotFocus(object sender, EventArgs e)
        {
            var TargetCtrl = (TextBox) sender;
            if (Edit_SearchSetting.ForeColor == SystemColors.GrayText)
            {
                TargetCtrl.ResetText();
                Edit_SearchSetting.ForeColor = SystemColors.WindowText;
            }
            TargetCtrl.SelectAll();
        }
        private void button_SearchStart_Click(object sender, EventArgs e)
        {
            string strWord = Edit_SearchSetting.Text;
            // 検索ワードが有効か(未入力やプレースホルダ時は検索しない)
            if (0 < strWord.Length && Edit_SearchSetting.ForeColor != SystemColors.GrayText)
            {
                // 検索一覧をクリア
                ClearSearchResult();

                Search(strWord);

                // Results are shown by switching to the search tab.
                TabControl_List.SelectedTab = TabPage_Search;
            }
        }
        protected void ClearSearchResult() 
        {
            // ListBox indexes and m_SearchInfo keys must stay aligned, so both are cleared
            // together.
            ListBox_Search.Items.Clear();
            m_SearchInfo.Clear();
        }
        private void Edit_SearchSetting_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter takes the same path as clicking the search button.
            if (Keys.Return == e.KeyCode)
            {
                button_SearchStart.PerformClick();
            }
        }
        protected virtual void Search( string txt) 
        {
            // Matching is a case-sensitive substring test on ItemName first; Description is tried
            // only when the name does not match, and the list shows whichever text matched, so
            // each item appears at most once. Nothing is added when the editor returns false.
            List<ParameterItemInfo> ParamInfo;
            if((m_BaseEditorCtrl as IBaseEditorControl).GetParameterInfo( out ParamInfo ))
            {
                foreach(ParameterItemInfo info in ParamInfo)
                {
                    if( 0 <= info.ItemName.IndexOf(txt)) 
                    {
                        int idx = ListBox_Search.Items.Add(info.ItemName);
                        m_SearchInfo.Add(idx, info);
                    } else if( 0 <= info.Description.IndexOf(txt)) {
                        int idx = ListBox_Search.Items.Add(info.Description);
                        m_SearchInfo.Add(idx, info);
                    }
                }
            }
        }
        /// <summary>
        /// idx must be a list index stored by Search, otherwise the dictionary lookup throws. The
        /// item's group is shown first, then the cursor moves to the item.
        /// </summary>
        protected virtual void SearchJump(int idx) 
        {
            ParameterItemInfo data = (ParameterItemInfo)m_SearchInfo[idx];
            var ibec = m_BaseEditorCtrl as IBaseEditorControl;
            ibec.SwitchingShowGroup(data.GroupID, true);
            ibec.JumpCursor(data.ItemID);
        }
        #endregion
    }
}
