/*
 * Provides a parameter-editing user control that hosts one parts editor and surrounds it with a
 * group/category tree, a search tab, a guidance pane and Check, Default, OK and Cancel buttons.
 * PreparePartsEditors creates the hosted editor from the first parts-editor entry, places it
 * inside FlexGrid_PosCtrl and binds this control's methods to the shared EventTransfer, after
 * which most operations are forwarded to the editor through IBaseEditorControl. The tree is built
 * from m_stGroupArray, where consecutive entries with one group ID become a top-level node and its
 * children, and m_stActiveGroup tracks the current selection for coloring, default restore and
 * check. Status icons come from an image list that the constructor extends with changed and error
 * variants, and UpdateParameterTreeStatus chooses among them from each category's status. Undo
 * history is kept in m_UndoInfoCtrl, fed by the editor through RegistOperationData and cleared
 * after a successful OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	/// <summary>
	/// パーツエディタのダイアログエディタ基本コントロールクラス
	/// </summary>
	public partial class HighSpeedIODialogEditor_DialogEditControl : UserControl, PartsEditor.IDialogContexMenu
	{
		#region イベント宣言
		/// <summary>
		/// コンテキストメニュー表示イベント
		/// </summary>
		public event EventHandler<ContextMenuEventArgs> ShowContextMenuEventHandler = delegate {};
		
		/// <summary>
		/// メインフレーム通知イベント
		/// </summary>
		public event EventHandler<EventArgs> NotifyApplicationEventHandler = delegate {};
		#endregion

		#region 変数宣言
		/// <summary>
		/// Title labels, buttons and text boxes are created by InitializeComponent with empty text;
		/// the constructor fills their captions from the string resource table.
		/// </summary>
		protected Label Title_ParameterTree;
		
		protected Label Title_SettingItem;
		
		protected Label Title_Guidance;
		protected Button CheckButton;
		protected Button DefaultButton;
		protected Button SubDialogButton1;
		protected Button SubDialogButton2;
		protected Button OKButton;
		protected Button CancelButton;
		protected Button button_SearchStart;
		protected TextBox Edit_SearchSetting;
		/// <summary>
		/// Holds at most two levels: one top-level node per run of group entries, whose Tag is the
		/// group ID, and child nodes for the remaining entries of that run.
		/// </summary>
		protected TreeView TreeView_Parameter;
		/// <summary>
		/// Read-only multiline TextBox used only as the container into which PreparePartsEditors
		/// adds the hosted editor; Terminate clears and disposes it.
		/// </summary>
		protected TextBox FlexGrid_PosCtrl;
		/// <summary>
		/// Read-only, so a Cut routed here by OtherControl_EditOperation only copies the selection.
		/// </summary>
		protected TextBox GuidanceView;
		private GroupBox Separator1;
		private SplitContainer splitContainer1;
		private SplitContainer splitContainer2;
		private SplitContainer splitContainer3;
		private SplitContainer splitContainer4;
		private SplitContainer splitContainer5;
		/// <summary>
		/// After CreateIconImageList the list holds three status images (default, changed, error),
		/// then the n original icons, then n icons with the changed overlay, then n with the error
		/// overlay.
		/// </summary>
		private ImageList ParameterTree_ImageList;
		private ToolStrip toolStrip;
		private ToolStripButton toolStripExpand;
		private ToolStripButton toolStripCollapse;
		/// <summary>
		/// The hosted parts editor; every forwarding method casts it to IBaseEditorControl, so it
		/// must implement that interface and be set before those methods are used.
		/// </summary>
		protected UserControl m_BaseEditorCtrl;
		/// <summary>
		/// Entry of the currently selected group or category; set by OnChangeParameterGroup and
		/// ChangeTreeSelection, and read by the color reset, Default and Check handlers.
		/// </summary>
		public ST_PARAMETER_GROUP m_stActiveGroup;
		/// <summary>
		/// Ordered list driving the tree; entries of one group must be adjacent, because tree
		/// building and GetGroupIndexInfo both treat a change of group ID as the start of a new
		/// group.
		/// </summary>
		public List<ST_PARAMETER_GROUP> m_stGroupArray;
		/// <summary>
		/// False only while OnChangeParameterGroup is switching groups; it is set back to true on
		/// every exit path except the one where SwitchingCheckParameter refuses the switch.
		/// </summary>
		protected bool m_bJumpSelectGroup;
		/// <summary>
		/// Number of original icons n; adding it to an original icon index gives the same icon with
		/// the changed overlay.
		/// </summary>
		private int m_iChangedIconOffset;
		/// <summary>
		/// Equals 2n; adding it to an original icon index gives the same icon with the error
		/// overlay.
		/// </summary>
		private int m_iErrorIconOffset;
		/// <summary>
		/// Undo/redo history; entries arrive from the hosted editor through RegistOperationData and
		/// are wiped by ClearOperationData and by a successful OK.
		/// </summary>
		protected UndoRedoController m_UndoInfoCtrl;
		protected UInt64 m_llDataElementID;
		/// <summary>
		/// Keys looked up by Jump: the outer dictionary key holding the position string, and the
		/// keys inside that string that become the three ParamEventArgs values.
		/// </summary>
		private const string PositionInfoforCheck = "PI";
		private const string NodeIDforCheck       = "NodeID";
		private const string SubInfoforCheck      = "SubInfo";
		private const string SubInfo2forCheck     = "SubInfo2";
		private const int PositionInfoValueCnt    = 2;
		/// <summary>
		/// Positions of key and value in the result of splitting one "key=value" pair in ParsePI.
		/// </summary>
		private const int PositionInfoKey         = 0;
		private const int PositionInfoValue       = 1;
		private const int TopLevel                = 0;
		/// <summary>
		/// Starting value for the previous group ID while building the tree, so the first entry
		/// always opens a top-level node; a real group ID of 0xFFFF would therefore never collect
		/// children.
		/// </summary>
		private const UInt16 NoGroupID            = 0xFFFF;
		private const int NoGroupArray            = 0;
		private const int NoJumpInfo              = 0;
		private const int No1JumpInfo             = 1;
		/// <summary>
		/// Category index meaning "the entry is the group's own top-level node" rather than one of
		/// its children.
		/// </summary>
		private const UInt16 No1CategoryIdx       = 0xFFFF;
		private const int NoNodeIDGroup           = 0;
		/// <summary>
		/// ChangeGroupIDToGroupIndex counts from 1, so callers subtract this to get a zero-based
		/// node index.
		/// </summary>
		private const int GroupIDIdxOffset        = 1;
		/// <summary>
		/// Added to a group entry's category ID to reach the category that is expected to be its
		/// first child.
		/// </summary>
		private const int CategoryIDIdxOffset     = 1;
		private const int No1GroupID              = 0;
		/// <summary>
		/// Value FindIndex returns when the group ID is not in the invalid list, meaning the entry
		/// is kept in the tree.
		/// </summary>
		private const int GroupIDDefault          = -1;
		private const int ConsistentBoundaryValue = 0;
		private const int GVSelectionStartIdx     = 0;
		private const int NoEditInfoList          = 0;
		private const int No1EditInfoClassIdx     = 0;
		/// <summary>
		/// Pixel offset at which the changed or error overlay is drawn onto each copied icon.
		/// </summary>
		private const int IconImageX              = 2;
		private const int IconImageY              = 2;
		/// <summary>
		/// Multiplier turning the icon count into the offset of the error block, which follows the
		/// changed block.
		/// </summary>
		private const int ErrorIconImageOffset    = 2;
		private const int TextFirstPosIdx         = 0;
		private const int ClearTextSelection      = 0;
		private const int EmptyTextLength         = 0;
		private const int IndexOfTextBoundaryValue   = 0;
		/// <summary>
		/// A ListBox SelectedIndex below this value (-1) means nothing is selected.
		/// </summary>
		private const int SearchResultNo1SelectionIdx= 0;

		/// <summary>
		/// Which clipboard action EditOperation performs on a focused text box.
		/// </summary>
		private enum EditOperationType {
			Copy,
			Cut,
			Paste,
		}
		/// <summary>
		/// Shared event router through which the hosted editor calls back into this control;
		/// handlers are bound per data element ID in PreparePartsEditors.
		/// </summary>
		protected EventTransfer m_EventTransferInstance;
		#endregion

		#region コンストラクタ・デストラクタ
		/// <summary>
		/// Sets up state before InitializeComponent, so m_stActiveGroup and the undo controller
		/// exist before any designer-wired event handler can run.
		/// </summary>
		public HighSpeedIODialogEditor_DialogEditControl(EventTransfer EventTransferInstance)
		{
			m_EventTransferInstance = EventTransferInstance;

			m_BaseEditorCtrl = null;
			m_UndoInfoCtrl = new UndoRedoController();

			m_stGroupArray = new List<ST_PARAMETER_GROUP>();

			// The active group starts with group ID 0, which SetGroupColorSelectPattern ignores,
			// so the first BeforeSelect resets no group node color.
			m_stActiveGroup = new ST_PARAMETER_GROUP();
			m_stActiveGroup.wGroupID      = 0;
			m_stActiveGroup.wCategoryID   = 0;
			m_stActiveGroup.dwGroupIndex  = NoGroupArray;
			m_stActiveGroup.dwJumpRow     = NoJumpInfo;
			m_stActiveGroup.strCategoryLabel = string.Empty;

			// Starts true; it only drops to false during a group switch.
			m_bJumpSelectGroup = true;

			// Must run before the caption assignments and CreateIconImageList, which all use
			// controls it creates.
			InitializeComponent();

			Title_ParameterTree.Text = StringResource.Instance.GetString(GXW3StringID.PALMENU_PARAMETERTITLEBAR_PARAMETER_TREE);
			Title_SettingItem.Text = StringResource.Instance.GetString(GXW3StringID.PALMENU_PARAMETERTITLEBAR_SETTING_ITEM);
			Title_Guidance.Text = StringResource.Instance.GetString(GXW3StringID.PALMENU_PARAMETERTITLEBAR_GUIDANCE);
			CheckButton.Text = StringResource.Instance.GetString(GXW3StringID.PALMENU_PARAMETERBUTTON_CHECK);
			DefaultButton.Text = StringResource.Instance.GetString(GXW3StringID.PALMENU_PARAMETERBUTTON_DEFAULT);
			Edit_SearchSetting.Text = StringResource.Instance.GetString(GXW3StringID.PALMENU_SEARCH_TEXT);
			TabPage_Patameter.Text = StringResource.Instance.GetString(GXW3StringID.PALMENU_PARAMSEARCHTAB_PARAMETER);
			TabPage_Search.Text = StringResource.Instance.GetString(GXW3StringID.PALMENU_PARAMSEARCHTAB_SEARCH);
			OKButton.Text = StringResource.Instance.GetString(GXW3StringID.PALMENU_BUTTON_OK);
			CancelButton.Text = StringResource.Instance.GetString(GXW3StringID.PALMENU_BUTTON_CANCEL);
			toolStripExpand.Text = StringResource.Instance.GetString(GXW3StringID.PALMENU_TREEHANDLE_EXPAND);
			toolStripCollapse.Text = StringResource.Instance.GetString(GXW3StringID.PALMENU_TREEHANDLE_COLLAPSE);

			// Extends the designer image list; this must happen before any tree node is given a
			// changed or error icon index.
			CreateIconImageList();
			// 検索テキストでコンテキストメニューを禁止（予約）
			Edit_SearchSetting.ContextMenu = new ContextMenu();
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="llDataElementID">PLC情報DataElementID</param>
		/// <returns>true / false</returns>
		public virtual bool	Initialize(UInt64 llDataElementID)
		{
			// Base version ignores the ID and reports success; the ID is used by
			// PreparePartsEditors.
			return true;
		}

		/// <summary>
		/// 終了処理
		/// </summary>
		/// <returns>処理が正常終了したか</returns>
		public virtual int Terminate()
		{
			((IBaseEditorControl)m_BaseEditorCtrl).TerminateControl();
			// TerminateControl has already run on the hosted editor above, which needs
			// m_BaseEditorCtrl set by PreparePartsEditors; with null the cast yields null and that
			// call throws.
			ClearEvent();
			// The host is emptied and disposed, so this control cannot show an editor again after
			// Terminate.
			FlexGrid_PosCtrl.Controls.Clear();
			FlexGrid_PosCtrl.Dispose();
			// The result is 1 on every path that does not throw.
			return 1;
		}

		/// <summary>
		/// イベント設定クリア
		/// </summary>
		protected virtual void ClearEvent()
		{
			// Override point for releasing handlers; the base version does nothing.
			return;
		}
		#endregion

		#region パラメータ書き込み前、アプリケーション終了前、コピー前、上書き貼り付け前処理 関連メソッド
		/// <summary>
		/// データ上書き保存前前処理
		/// </summary>
		/// <returns>true / false</returns>
		public virtual bool PreprocessForSave()
		{
			// Base version never blocks a save.
			return true;
		}

		/// <summary>
		/// パラメータ編集終了前処理
		/// </summary>
		/// <returns>true / false</returns>
		public virtual bool PreprocessForCloseWindow()
		{
			Boolean bRet = true;
			// Nothing is asked when the hosted editor reports no pending changes.
			if(!((IBaseEditorControl)m_BaseEditorCtrl).IsModified()){
				return true;
			}
			string caption = StringResource.Instance.GetString(GXW3StringID.PALMENU_MESSAGE_TITLE);
			// Defaults to No, so pressing Enter on the prompt keeps the window open.
			DialogResult dr = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.MPALMENU_MESSAGE_CONFIRM_CLOSE), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
			if (DialogResult.No == dr) {
				// Answering No returns false, which the caller treats as refusing to close; Yes
				// lets the close go ahead.
				bRet = false;
			}

			return bRet;
		}

		/// <summary>
		/// データコピー前前処理
		/// </summary>
		/// <returns>true / false</returns>
		public virtual bool PreprocessForCopyData()
		{
			// Copying is allowed only when there are no unapplied edits.
			if(!((IBaseEditorControl)m_BaseEditorCtrl).IsModified()){
				return true;
			}
			string caption = StringResource.Instance.GetString(GXW3StringID.PALMENU_MESSAGE_TITLE);
			// The user is told why, and false blocks the copy.
			MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.MPALMENU_MESSAGE_MODIFIED_COPYNOT), caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return false;
		}

		/// <summary>
		/// データ上書き貼り付け前前処理
		/// </summary>
		/// <returns>true / false</returns>
		public virtual bool PreprocessForPasteData()
		{
			// Every overwrite paste is refused at this level with an explanatory message; a
			// derived class must override to allow it.
			string caption = StringResource.Instance.GetString(GXW3StringID.PALMENU_MESSAGE_TITLE);
			MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.MPALMENU_MESSAGE_OverwriteNOT), caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return false;
		}
		/// <summary>
		/// データ削除前前処理
		/// </summary>
		/// <remarks>コピー、貼り付けは可だが、削除は不可》の動作を上書きする場合に使用</remarks>
		/// <returns>処理が正常終了したか</returns>
		public virtual bool PreprocessForDeleteData()
		{
			// Base version never blocks a delete.
			return true;
		}
		/// <summary>
		/// ジャンプ情報からジャンプを行う
		/// </summary>
		/// <param name="jumpInfoDic">ジャンプ情報</param>
		public void Jump(Dictionary<String, String> jumpInfoDic)
		{
			try{
				// Keys missing from the position string leave the matching ParamEventArgs value at
				// its default.
				ParamEventArgs ev = new ParamEventArgs();
				if (jumpInfoDic.ContainsKey(HighSpeedIODialogEditor_DialogEditControl.PositionInfoforCheck)) {
					// For example "NodeID=12,SubInfo=3" sets dwParam1 to 12 and dwParam2 to 3 and
					// leaves dwParam3 untouched.
					Dictionary<String, String> tmpDic = ParsePI(jumpInfoDic[HighSpeedIODialogEditor_DialogEditControl.PositionInfoforCheck]);
					if (tmpDic.ContainsKey(HighSpeedIODialogEditor_DialogEditControl.NodeIDforCheck)) {
						// UInt32.Parse throws on non-numeric or negative text; that exception
						// lands in the catch below.
						ev.dwParam1 = UInt32.Parse(tmpDic[HighSpeedIODialogEditor_DialogEditControl.NodeIDforCheck]);
					}
					if (tmpDic.ContainsKey(HighSpeedIODialogEditor_DialogEditControl.SubInfoforCheck)) {
						ev.dwParam2 = UInt32.Parse(tmpDic[HighSpeedIODialogEditor_DialogEditControl.SubInfoforCheck]);
					}
					if (tmpDic.ContainsKey(HighSpeedIODialogEditor_DialogEditControl.SubInfo2forCheck)) {
						ev.dwParam3 = UInt32.Parse(tmpDic[HighSpeedIODialogEditor_DialogEditControl.SubInfo2forCheck]);
					}
				}

				// If the hosted editor does not implement IBaseEditorControl the jump is skipped
				// without a message.
				IBaseEditorControl baseEditorControl = m_BaseEditorCtrl as IBaseEditorControl;
				if (baseEditorControl != null) {
					baseEditorControl.ActiveParameter(ev);
				}
			}catch(System.Exception){
				// Any failure, including a malformed pair, a duplicate key or a null dictionary,
				// ends here with one generic message and no jump.
				MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.MPALMENU_ERROR_0000013), StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_APPNAME), 
								MessageBoxButtons.OK, MessageBoxIcon.Information, 
								MessageBoxDefaultButton.Button1);
			}
		}
		/// <summary>
		/// PIパラメータを辞書に変換する
		/// </summary>
		/// <param name="pi">PI情報</param>
		/// <returns>ジャンプ情報の文字列リスト</returns>
		private Dictionary<String, String> ParsePI(string pi)
		{
			Dictionary<String, String> ret = new Dictionary<String, String>();
			// Parts are not trimmed, so "NodeID=1, SubInfo=2" yields the key " SubInfo", which
			// Jump will not find.
			String[] keyValues = pi.Split(',');
			foreach(String s in keyValues){
				// Only the first two parts are used: "A=B=C" stores key "A" with value "B".
				String[] keyValue = s.Split('=');
				// A part without '=' throws IndexOutOfRangeException, and a repeated key throws
				// ArgumentException; both propagate to Jump's catch.
				ret.Add(keyValue[PositionInfoKey], keyValue[PositionInfoValue]);
			}
			return ret;
		}
		#endregion

		#region Undo,Redo,Copy,Cut,Paste メソッド
		/// <summary>
		/// Undo可能かどうかを返す
		/// </summary>
		/// <remarks>Undo可能ならtrue</remarks>
		/// <returns>操作可または不可</returns>
		public virtual bool CanUndo()
		{
			return m_UndoInfoCtrl.CanUndo();
		}
		/// <summary>
		/// Undoを行う
		/// </summary>
		/// <remarks>Undo可能かどうかはCanUndoメソッドで確認可能。</remarks>
		public virtual void Undo()
		{
			OperationData stOperationData = null;
			// The controller fills the reference with the operation to reverse.
			m_UndoInfoCtrl.Undo(ref stOperationData);
			// RestoreEditOperation returns early if the reference is still null, so an empty
			// history does nothing.
			RestoreEditOperation(stOperationData);
		}

		/// <summary>
		/// Redo可能かどうかを返す
		/// </summary>
		/// <remarks>Redo可能ならtrue</remarks>
		/// <returns>操作可または不可</returns>
		public virtual bool CanRedo()
		{
			return m_UndoInfoCtrl.CanRedo();
		}

		/// <summary>
		/// Redoを行う
		/// </summary>
		/// <remarks>Redo可能かどうかはCanRedoメソッドで確認可能。</remarks>
		public virtual void Redo()
		{
			// Same pattern as Undo, replaying the next operation through the hosted editor.
			OperationData stOperationData = null;
			m_UndoInfoCtrl.Redo(ref stOperationData);
			RestoreEditOperation(stOperationData);
		}
		
		/// <summary>
		/// Copy可能かどうかを返す
		/// </summary>
		/// <remarks>Copy可能ならtrue</remarks>
		/// <returns>操作可または不可</returns>
		public virtual bool CanCopy()
		{
			// Base version always reports Copy as available; availability of the actual content is
			// left to the editor or the focused text box.
			return true;
		}

		/// <summary>
		/// Copyを行う
		/// </summary>
		/// <remarks>Copy可能かどうかはCanCopyメソッドで確認可能。</remarks>
		public virtual void Copy()
		{
			// コントロール所有のEditテキストでの操作判定
			if (OtherControl_EditOperation(EditOperationType.Copy)){
				// A focused search or guidance box has already handled the operation, so the
				// hosted editor must not also act on it.
				return;
			}
			((IBaseEditorControl)this.m_BaseEditorCtrl).Copy();			
		}

		/// <summary>
		/// Cut可能かどうかを返す
		/// </summary>
		/// <remarks>Cut可能ならtrue</remarks>
		/// <returns>操作可または不可</returns>
		public virtual bool CanCut()
		{
			return true;
		}

		/// <summary>
		/// Cutを行う
		/// </summary>
		public virtual void Cut()
		{
			// コントロール所有のEditテキストでの操作判定
			if (OtherControl_EditOperation(EditOperationType.Cut)){
				return;
			}
			((IBaseEditorControl)this.m_BaseEditorCtrl).Cut();
		}

		/// <summary>
		/// Paste可能かどうかを返す
		/// </summary>
		/// <remarks>Paste可能ならtrue</remarks>
		/// <returns>操作可または不可</returns>
		public virtual bool CanPaste()
		{
			return true;
		}

		/// <summary>
		/// Pasteを行う
		/// </summary>
		public virtual void Paste()
		{
			// コントロール所有のEditテキストでの操作判定
			if (OtherControl_EditOperation(EditOperationType.Paste)){
				return;
			}
			((IBaseEditorControl)this.m_BaseEditorCtrl).Paste();
		}
		#endregion

		#region Click系メソッド(Default/Check/OK/0xBF01)
		/// <summary>
		/// 標準値へ復帰ボタンクリック処理
		/// </summary>
		///
		private void DefaultButton_Click(object sender, System.EventArgs e)
		{
			OnDefaultButton();
		}
		
		/// <summary>
		/// チェックボタンクリック処理
		/// </summary>
		private void CheckButton_Click(object sender, System.EventArgs e)
		{
			OnCheckButton();
		}

		/// <summary>
		/// OKボタンクリック処理
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			OnOKButton();
		}

		private void SubDialogButton_Click(object sender, System.EventArgs e)
		{
			// Both sub-dialog buttons share this handler and are told apart by Tag, which must
			// hold a boxed uint before a click; unboxing null or any other type throws.
			uint nButtonID = (uint)((System.Windows.Forms.Button)sender).Tag;
			OnSubDialogShowButton(nButtonID, true);
		}

		/// <summary>
		/// 標準値へ復帰ボタンクリック処理汎用部
		/// </summary>
		protected virtual void OnDefaultButton()
		{
			string caption = StringResource.Instance.GetString(GXW3StringID.PALMENU_MESSAGE_TITLE);
			// Defaults to No so an accidental Enter does not reset values.
			DialogResult dr = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.MPALMENU_MESSAGE_CONFIRM_DEFALUT), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
			
			// Only the active group is restored, identified by m_stActiveGroup.wGroupID.
			if (DialogResult.Yes == dr) {
				((IBaseEditorControl)this.m_BaseEditorCtrl).RestoreDefaultValue(m_stActiveGroup.wGroupID);
			}
			
			return ;
		}
		
		/// <summary>
		/// チェックボタンクリック処理汎用部
		/// </summary>
		protected virtual void OnCheckButton()
		{
			// A success message is shown only when the check passes; a failed check shows nothing
			// from this method.
			if(((IBaseEditorControl)this.m_BaseEditorCtrl).CheckEditValue(m_stActiveGroup.wGroupID)){
				string caption = StringResource.Instance.GetString(GXW3StringID.PALMENU_MESSAGE_TITLE);

				MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.PALMENU_MESSAGE_CHECK_NOERROR), caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			return ;
		}

		/// <summary>
		/// OKボタンクリック処理汎用部
		/// </summary>
		protected virtual bool OnOKButton()
		{
			bool bRet;
			// Nothing further happens if applying fails; the undo history and tree icons stay as
			// they were.
			bRet = ((IBaseEditorControl)this.m_BaseEditorCtrl).ApplyEditValue();
			if (bRet) {
				// The application is notified before the tree is refreshed and the history is
				// cleared.
				NotifyApplicationEventHandler(this, new EventArgs());
				// Refreshes the status icons, since applied values may change each category's
				// state.
				UpdateData();
				// Applied edits can no longer be undone.
				m_UndoInfoCtrl.ClearAllData();
			}
			return bRet;
		}

		/// <summary>
		/// 詳細ボタンクリック時の処理
		/// </summary>
		///<param name="dwButtonID">ボタンのID</param>
		/// <returns>true / false</returns>
		protected virtual bool OnSubDialogShowButton(UInt32 dwButtonID, bool bButtonClick)
		{
			// Base version shows nothing and reports success; bButtonClick tells an override that
			// the call came from a button click.
			return true;
		}
		#endregion

		#region JumpCursor メソッド
		/// <summary>
		/// カーソルを指定行へ移動する
		/// </summary>
		/// <param name="dwColumn">列番号（1～）</param>
		/// <param name="dwHorizontal">行番号（1～）</param>
		protected virtual void JumpCursor(UInt32 dwColumn, UInt32 dwHorizontal)
		{
			// Hook used by OnChangeParameterGroup with column 1 and the category's jump row; the
			// base version does nothing.
			return;
		}
		#endregion

		#region DisplayParameterData メソッド
		/// <summary>
		/// パラメータデータの表示処理
		/// </summary>
		/// <param name="wGroupID">表示グループID</param>
		/// <returns>データ表示処理が実施できたか</returns>
		protected virtual bool DisplayParameterData(UInt16 wGroupID)
		{
			// The base version reports failure, so in the base class a switch to a different group
			// stops before the cursor jump.
			return false;
		}
		#endregion

		#region RestoreEditOperation メソッド
		/// <summary>
		/// 操作情報の起動処理
		/// </summary>
		/// <remarks>Undo・Redo機能における復元用メソッド</remarks>
		public virtual void RestoreEditOperation(OperationData OperationData)
		{
			// Null arrives when the undo controller had nothing to return.
			if (null == OperationData) {
				return;
			}

			((IBaseEditorControl)this.m_BaseEditorCtrl).RestoreEditOperation(OperationData);
		}
		#endregion

		#region ActiveParameter メソッド
		///	<summary>
		/// パラメータのアクティブ化に伴う編集項目の変更について通知する
		///	</summary>
		/// <param name="args">ParamEventArgs</param>
		public virtual void ActiveParameter(ParamEventArgs args) {
			((IBaseEditorControl)this.m_BaseEditorCtrl).ActiveParameter(args);
		}
		#endregion


		#region ツリー操作に関わるメソッド
		/// <summary>
		/// ツリーグループ表示拡大ボタンクリック処理
		/// </summary>
		private void toolStripExpand_Click(object sender, EventArgs e)
		{
			
			TreeView_Parameter.ExpandAll();
		}

		/// <summary>
		/// ツリーグループ表示縮小ボタンクリック処理
		/// </summary>
		private void toolStripCollapse_Click(object sender, EventArgs e)
		{
			// The selection is remembered because CollapseAll hides child nodes.
			var SelectedNode = TreeView_Parameter.SelectedNode;
			TreeView_Parameter.CollapseAll();
			// A selected child is replaced by its parent, the nearest node still visible after
			// collapsing; the tree has only two levels.
			if (SelectedNode != null && SelectedNode.Level != TopLevel) {
				SelectedNode = SelectedNode.Parent;	
			}
			// Reassigning the selection raises the selection events, so OnChangeParameterGroup can
			// run for the parent.
			TreeView_Parameter.SelectedNode = SelectedNode;
			
		}
		
		/// <summary>
		/// ツリー構成更新
		/// </summary>
		/// <param name="InvalidGroupIDList">システム未使用グループリスト</param>
		public void UpdateParameterTree(List<UInt32> InvalidGroupIDList)
		{
			// Rebuilds the tree like DisplayParameterGroup but drops every entry whose group ID is
			// in the invalid list.
			var ParentInstance = new TreeNode();
			var PreGroupID = NoGroupID;
			TreeView_Parameter.Nodes.Clear();

			foreach (var stGroupInfo in m_stGroupArray) {
				// FindIndex returns -1 when the entry's group is not listed as invalid.
				var DeleteIndex =
					InvalidGroupIDList.FindIndex(delegate(UInt32 dwGroupID)
												 { return dwGroupID == stGroupInfo.wGroupID; });

				if (DeleteIndex == GroupIDDefault) {
					// An entry continuing the previous kept group becomes a child with the default
					// status icon; any other entry opens a new top-level node.
					if (PreGroupID == stGroupInfo.wGroupID && NoGroupID != PreGroupID) {
						var ChildInstance = new TreeNode(stGroupInfo.strCategoryLabel);

						// Children start with status image 0 until UpdateParameterTreeStatus sets
						// their real status.
						ChildInstance.ImageIndex = 0;
						ChildInstance.SelectedImageIndex = 0;
						ChildInstance.Tag = stGroupInfo.wGroupID;
						ParentInstance.Nodes.Add(ChildInstance);
					}
					else {
						// As in DisplayParameterGroup, the group ID is stored in Tag, which
						// ChangeGroupIDToGroupIndex reads.
						ParentInstance = new TreeNode();
						ParentInstance.Tag = stGroupInfo.wGroupID;
						ParentInstance.Text = stGroupInfo.strCategoryLabel;
						ParentInstance.ImageIndex = stGroupInfo.iIconImageIndex;
						ParentInstance.SelectedImageIndex = stGroupInfo.iIconImageIndex;
						PreGroupID = stGroupInfo.wGroupID;
						TreeView_Parameter.Nodes.Add(ParentInstance);
					}
				}
			}
		}
		
		/// <summary>
		/// ツリービューの選択変更前イベント
		/// </summary>
		/// <remarks>TreeView_Parameterの色表示変更を行う</remarks>
		public virtual void ParameterTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// Before the selection moves, the previously active category and group lose their
			// selection coloring.
			ChangeCategoryColorSelectDefault(m_stActiveGroup.wCategoryID);
			ChangeGroupColorSelectDefault(m_stActiveGroup.wGroupID);
			
		}
		
		/// <summary>
		/// カテゴリの選択表示を標準状態にする
		/// </summary>
		/// <param name="wCategoryID">差分なし状態にするCategoryID</param>
		protected virtual void ChangeCategoryColorSelectDefault(UInt16 wCategoryID)
		{
			SetCategoryColorSelectPattern(wCategoryID, Group_ColorPattern.Default);
		}

		/// <summary>
		/// グループの選択表示を標準状態にする
		/// </summary>
		/// <param name="wGroupID">差分なし状態にする GroupID</param>
		protected virtual void ChangeGroupColorSelectDefault(UInt16 wGroupID)
		{
			SetGroupColorSelectPattern(wGroupID, Group_ColorPattern.Default);
		}

		/// <summary>
		/// ツリービューの選択変更イベント
		/// </summary>
		/// <remarks>TreeView_Parameterの選択変更を行う</remarks>
		public void ParameterTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// The new node is already selected when this runs, which GetSelectGroupInfo relies on.
			OnChangeParameterGroup();
		}
		#endregion


		#region 値描画メソッド

		/// <summary>
		/// パラメータグループリスト取得
		/// </summary>
		/// <param name="stGroupList">パラメータグループ情報を格納するコンテナ</param>
		protected void GetGroupInfo(ref List<ST_PARAMETER_GROUP> stGroupList)
		{
			// Hands out the live list, not a copy, so changes a caller makes to it change
			// m_stGroupArray.
			stGroupList = m_stGroupArray;
		}
		/// <summary>
		/// パラメータグループ表示更新
		/// </summary>
		/// <returns>グループ表示処理が行われたか</returns>
		protected bool DisplayParameterGroup()
		{
			var ParentInstance = new TreeNode();
			var stGroupList = new List<ST_PARAMETER_GROUP>();
			var PreGroupID = NoGroupID;

			GetGroupInfo(ref stGroupList);
			// With an empty list the existing tree is left as it is and false is returned.
			if (0 == stGroupList.Count) {
				return false;
			}
			
			TreeView_Parameter.Nodes.Clear();

			foreach (var stGroupInfo in stGroupList) {
				// Example: entries with group IDs 1, 1, 1, 2 give a top-level node for the first 1
				// with two children, then a childless top-level node for 2.
				if (PreGroupID == stGroupInfo.wGroupID && NoGroupID != PreGroupID) {
					var ChildInstance = new TreeNode(stGroupInfo.strCategoryLabel);

					ChildInstance.ImageIndex = 0;
					ChildInstance.SelectedImageIndex = 0;
					ChildInstance.Tag = stGroupInfo.wGroupID;
					ParentInstance.Nodes.Add(ChildInstance);
				}
				else {
					ParentInstance = new TreeNode();
					ParentInstance.Text = stGroupInfo.strCategoryLabel;
					ParentInstance.ImageIndex = stGroupInfo.iIconImageIndex;
					ParentInstance.SelectedImageIndex = stGroupInfo.iIconImageIndex;
					PreGroupID = stGroupInfo.wGroupID;
					ParentInstance.Tag = stGroupInfo.wGroupID;
					TreeView_Parameter.Nodes.Add(ParentInstance);
				}
			}
			return true;
		}
		
		#endregion

		#region パラメータグループ情報取得系メソッド
		/// <summary>
		/// 指定CategoryIDに対応したパラメータグループ情報を取得
		/// </summary>
		/// <param name="wCategoryID">CategoryID</param>
		/// <returns>指定CategoryIDに対応したパラメータグループ情報</returns>
		protected bool GetCategoryInfo(UInt16 wCategoryID, ref ST_PARAMETER_GROUP stGroupInfo)
		{
			bool bRet = false;
			// Returns the first entry with the category ID, leaving stGroupInfo untouched when
			// none matches.
			foreach (ST_PARAMETER_GROUP stInfo in m_stGroupArray) {
				if (stInfo.wCategoryID == wCategoryID) {
					bRet = true;
					stGroupInfo = stInfo;
					break;
				}
			}
			return bRet;
		}
		
		/// <summary>
		/// 指定CategoryIDに対応した処理対象GroupIDを取得
		/// </summary>
		/// <param name="wCategoryID">CategoryID</param>
		/// <param name="wGroupID">取得したGroupIDを格納する変数</param>
		/// <returns>指定CategoryIDに対応した処理対象GroupID</returns>
		protected bool GetGroupID(UInt16 wCategoryID, ref UInt16 wGroupID)
		{
			ST_PARAMETER_GROUP stGroupInfo = new ST_PARAMETER_GROUP();
			bool bRet = GetCategoryInfo(wCategoryID, ref stGroupInfo);
			if(bRet){
				wGroupID = stGroupInfo.wGroupID;
			}
			return bRet;
		}
		
		/// <summary>
		/// 指定CategoryIDに対応したカーソル移動情報を取得
		/// </summary>
		/// <param name="wCategoryID">CategoryID</param>
		/// <param name="dwJumpInfo">取得したカーソル移動情報を格納する変数</param>
		/// <returns>指定CategoryIDに対応したカーソル移動情報</returns>
		protected bool GetJumpInfo(UInt16 wCategoryID, ref uint dwJumpInfo)
		{
			ST_PARAMETER_GROUP stGroupInfo = new ST_PARAMETER_GROUP();
			bool bRet = GetCategoryInfo(wCategoryID, ref stGroupInfo);
			if(bRet){
				dwJumpInfo = stGroupInfo.dwJumpRow;
			}
			return bRet;
		}
		
		/// <summary>
		/// 指定GroupIDが現在選択中のグループならtrueを返す
		/// </summary>
		/// <param name="wGroupID">GroupID</param>
		/// <returns>指定GroupIDが現在選択中のグループならtrue</returns>
		protected bool CheckSameParameterGroup(UInt16 wGroupID)
		{
			bool bRet = false;
			// Despite the name of the variable that receives it, the result is true when the IDs
			// are equal.
			if (wGroupID == m_stActiveGroup.wGroupID) {
				bRet = true;
			}
			return bRet;
		}
		#endregion

		#region パラメータ情報変更系メソッド

		#region 設定・チェックに伴う情報変更系メソッド
		/// <summary>
		/// 選択中の表示グループ情報他情報を更新する
		/// </summary>
		protected virtual void OnChangeParameterGroup()
		{
			// Reads the new selection from the tree, switches groups if needed, jumps the cursor
			// and finally resolves a group node to its first category.
			var stNewGroup = new ST_PARAMETER_GROUP();
			var dwJumpTo = uint.Parse("0");

			// Nothing changes when the selected node's label matches no entry.
			if (GetSelectGroupInfo(ref stNewGroup) == false)
				return;

			// True means the new selection lies in the same group as the old one, so the data view
			// is not reloaded.
			var bDiffGroup = CheckSameParameterGroup(stNewGroup.wGroupID);
			var stDefaultGroup = new ST_PARAMETER_GROUP();
			// The previous entry is kept so a refused switch can be undone.
			stDefaultGroup = m_stActiveGroup;

			m_stActiveGroup = stNewGroup;
			m_bJumpSelectGroup = false;

			if (!bDiffGroup) {
				// A derived class can veto leaving the old group; the active group is then
				// restored while the tree keeps the new node selected.
				if (!SwitchingCheckParameter(stDefaultGroup.wGroupID)) {
					m_stActiveGroup = stDefaultGroup;
					return;
				}
				
				UpdateInterpolateItem();
				
				// If the new group cannot be displayed the cursor jump and category resolution are
				// skipped.
				if (!DisplayParameterData(stNewGroup.wGroupID)) {
					m_bJumpSelectGroup = true;
					return;
				}
			}
			// A stored jump row of 0 is treated as row 1, so the cursor always goes to a real row.
			if (GetJumpInfo(stNewGroup.wCategoryID, ref dwJumpTo)) {
				if (dwJumpTo == NoJumpInfo) {
					dwJumpTo = No1JumpInfo;
				}
				
				JumpCursor(No1JumpInfo, dwJumpTo);
			}
			
			UInt16 wGroupID = 0;
			UInt16 wGroupIndex = 0;
			
			GetGroupIndexInfo(m_stActiveGroup.wCategoryID, ref wGroupID, ref wGroupIndex);
			// When the active entry is a group's own node and that node has children, the active
			// entry moves to the following category ID.
			if (No1CategoryIdx == wGroupIndex && 
			    TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset] .Nodes.Count != NoJumpInfo) {
				// Relies on the first child's category ID being the group entry's ID plus one.
				GetCategoryInfo((UInt16)(m_stActiveGroup.wCategoryID + CategoryIDIdxOffset), ref m_stActiveGroup);
			}
			
			// Reset here so the flag is false only for the duration of the switch.
			m_bJumpSelectGroup = true;
		}

		/// <summary>
		/// 選択中の表示グループ情報取得
		/// </summary>
		/// <param name="stSelectGroup">選択グループ情報格納先構造体</param>
		/// <returns>選択グループ情報取得が行われたか</returns>
		protected virtual bool GetSelectGroupInfo(ref ST_PARAMETER_GROUP stSelectGroup)
		{
			var GroupInfo = new List<ST_PARAMETER_GROUP>();
			var wName = String.Empty;
			var wTarget = 0;
			Boolean bRet = false;

			GetGroupInfo(ref GroupInfo);
			// SelectedNode must not be null here; this runs from AfterSelect, where a node is
			// selected.
			wName = TreeView_Parameter.SelectedNode.Text;

			if (TreeView_Parameter.SelectedNode.Parent != null) {
				// For a child node, the target group ID is the one stored in the parent's Tag. For a
				// top-level node wTarget stays 0, so the first entry with a matching label is taken
				// whatever its group.
				wTarget = Convert.ToInt32(TreeView_Parameter.SelectedNode.Parent.Tag);
			}
				
			// Entries are matched by label, so two categories with the same label in one group
			// cannot be told apart; the first wins.
			foreach (var stInfo in GroupInfo) {
				if (wName == stInfo.strCategoryLabel) {
					if (wTarget == stInfo.wGroupID || No1GroupID == wTarget) {
						bRet = true;
						stSelectGroup = stInfo;
						break;
					}
				}
			}
			return bRet;
		}
		
		/// <summary>
		/// 指定したCategoryIDの GroupIDを返す
		/// </summary>
		/// <param name="wCategoryID">指定CategoryIDの</param>
		/// <param name="wGroupID">取得したGroupIDを格納する変数</param>
		/// <returns>指定したCategoryIDの GroupID</returns>
		/// <remarks>指定CategoryIDが存在しない場合はfalseを返し戻り値は不定</remarks>
		protected bool GetGroupIndexInfo(UInt16 wCategoryID, ref UInt16 wGroupID, ref UInt16 wCategoryIndex)
		{
			bool bRet = false;
			UInt16 wGroupIDCheck = 0;
			// Position of the entry within its run of equal group IDs: -1 for the run's first
			// entry, then 0, 1, 2 for the entries shown as children.
			short IndexCount = -1;
			
			foreach (var stInfo in m_stGroupArray) {
				// The check value starts at 0, so entries with group ID 0 at the start of the list
				// count as children from index 0 instead of starting at -1.
				if (stInfo.wGroupID == wGroupIDCheck) {
					IndexCount++;
				}
				else {
					// A new group ID starts a new run whose first entry is the top-level node.
					IndexCount = -1;
					wGroupIDCheck = stInfo.wGroupID;
				}
				
				if (stInfo.wCategoryID == wCategoryID) {
					bRet = true;
					wGroupID = stInfo.wGroupID;
					
					// Example: group IDs 1, 1, 1, 2 with categories 10 to 13 give 0xFFFF for 10, 0
					// for 11, 1 for 12 and 0xFFFF for 13.
					if (0 > IndexCount) {
						wCategoryIndex = No1CategoryIdx;
						break;
					}
					else {
						wCategoryIndex = (UInt16)IndexCount;
						break;
					}
				}
			}
			return bRet;
		}
		#endregion
		#endregion

		#region パラメータ情報色変更系メソッド

		/// <summary>
		/// 指定CategoryIDに対応したグループ色の変更を行う
		/// </summary>
		/// <param name="wCategoryID">CategoryID</param>
		/// <param name="wBackGroundColor">設定したい背景色</param>
		protected void SetBackGroundColorForGroup(UInt16 wCategoryID, UInt16 wGroupID, Color wBackGroundColor)
		{
			UInt16 wGroupID2 = 0;
			UInt16 wCategoryIDIndex = 0;
			// Group ID 0, or an ID larger than the number of top-level nodes, is ignored; with 4
			// top-level nodes, ID 5 returns without change.
			if (0 == wGroupID || TreeView_Parameter.Nodes.Count < wGroupID) {
				return ;
			}
			// Only the category's position is used; the node is located by the wGroupID argument.
			bool bRet = GetGroupIndexInfo(wCategoryID, ref wGroupID2, ref wCategoryIDIndex);
			if (!bRet) {
				return ;
			}
			
			// 0xFFFF means the category is the group's own node, so the top-level node is colored
			// instead of a child.
			if (No1CategoryIdx == wCategoryIDIndex) {
				TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset] .BackColor = wBackGroundColor;
			}
			else {
				// Otherwise the child at the category's position within its group is colored.
				TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset] .Nodes[wCategoryIDIndex].BackColor = wBackGroundColor;
			}
		}
		
		/// <summary>
		/// 指定CategoryIDに対応したグループ色の変更を行う
		/// </summary>
		/// <param name="wCategoryID">CategoryID</param>
		/// <param name="wForeColor">設定したい文字色</param>
		protected void SetForeColorForGroup(UInt16 wCategoryID, UInt16 wGroupID, Color wForeColor)
		{
			UInt16 wGroupID2 = 0;
			UInt16 wCategoryIDIndex = 0;
			// Same guard and node lookup as SetBackGroundColorForGroup, applied to the text color.
			if (0 == wGroupID || TreeView_Parameter.Nodes.Count < wGroupID) {
				return ;
			}
			bool bRet = GetGroupIndexInfo(wCategoryID, ref wGroupID2, ref wCategoryIDIndex);
			if (!bRet) {
				return ;
			}
			
			if (No1CategoryIdx == wCategoryIDIndex) {
				TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset] .ForeColor = wForeColor;
			}
			else {
				TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset] .Nodes[wCategoryIDIndex].ForeColor = wForeColor;
			}
		}
		#region パラメータ情報色変更に関する内部メソッド
		/// <summary>
		/// グループの色選択を行う
		/// </summary>
		/// <param name="wGroupID">処理対象のグループID</param>
		/// <param name="wSetPattern">設定したい色のパターン</param>
		protected void SetGroupColorSelectPattern(UInt16 wGroupID, Group_ColorPattern wSetPattern)
		{
			// Same guard as the other group color setters: ID 0 or an ID beyond the top-level node
			// count does nothing.
			if (0 == wGroupID || TreeView_Parameter.Nodes.Count < wGroupID) {
				return ;
			}
			// Each pattern sets background and text color together; an unknown pattern leaves both
			// unchanged.
			switch (wSetPattern) {
				case Group_ColorPattern.Default:	// 標準
					TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset] .BackColor = ColorDefine.TreeView_BackColor_Default;
					TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset] .ForeColor = ColorDefine.ForeColor_Black;
					break;
				case Group_ColorPattern.Error:		// エラー状態
					TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset] .BackColor = ColorDefine.TreeView_BackColor_Error;
					TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset] .ForeColor = ColorDefine.ForeColor_Error;
					break;
				case Group_ColorPattern.Select:		// 選択状態
					TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset] .BackColor = ColorDefine.TreeView_BackColor_Select;
					TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset] .ForeColor = ColorDefine.ForeColor_Black;
					break;
				default :
					break;
			}
			
		}
		
		/// <summary>
		/// カテゴリの色選択を行う
		/// </summary>
		/// <param name="wCategoryID">処理対象のCategoryID</param>
		/// <param name="wSetPattern">設定したい色のパターン</param>
		protected void SetCategoryColorSelectPattern(UInt16 wCategoryID, Group_ColorPattern wSetPattern)
		{
			UInt16 wGroupID = 0;
			UInt16 wGroupIndex = 0;
			
			// Categories not in m_stGroupArray are ignored.
			bool bRet = GetGroupIndexInfo(wCategoryID, ref wGroupID, ref wGroupIndex);
			if (!bRet) {
				return ;
			}
			
			// A category that is its group's own node is colored through the group method, which
			// applies that method's guard.
			if (No1CategoryIdx == wGroupIndex) {
				SetGroupColorSelectPattern(wGroupID, wSetPattern);
			}
			else {
				// Child nodes have no count guard here; the group must exist in the tree and the
				// child index must be within its children.
				switch (wSetPattern) {
					case Group_ColorPattern.Default:	// 標準
						TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset]. Nodes[wGroupIndex].BackColor = ColorDefine.TreeView_BackColor_Default;
						TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset]. Nodes[wGroupIndex].ForeColor = ColorDefine.ForeColor_Black;
						break;
					case Group_ColorPattern.Error:		// エラー状態
						TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset]. Nodes[wGroupIndex].BackColor = ColorDefine.TreeView_BackColor_Error;
						TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset]. Nodes[wGroupIndex].ForeColor = ColorDefine.ForeColor_Error;
						break;
					case Group_ColorPattern.Select:		// 選択状態
						TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset]. Nodes[wGroupIndex].BackColor = ColorDefine.TreeView_BackColor_Select;
						TreeView_Parameter.Nodes[ChangeGroupIDToGroupIndex(wGroupID) - GroupIDIdxOffset]. Nodes[wGroupIndex].ForeColor = ColorDefine.ForeColor_Black;
						break;
					default :
						break;
				}
			}
			
		}
		#endregion

		#endregion
		#region パラメータ情報ツリービュー選択位置変更系メソッド


		/// <summary>
		/// 指定したグループIDがツリービューでアクティブになっているかの情報を取得する
		/// </summary>
		/// <param name="iGroupIndex">ツリービューのアクティブ状態を取得したいグループのGroupIndex</param>
		/// <param name="iCategoryIndex">ツリービューのアクティブ状態を取得したいカテゴリのCategoryIndex(グループしか無い場合は不定値が入る)</param>
		public void GetActiveTreeNode(ref int iGroupIndex, ref int iCategoryIndex)
		{
			// With no selection both references keep the caller's values.
			if (null == TreeView_Parameter.SelectedNode) {
				return ;
			}
			if (TreeView_Parameter.SelectedNode.Level == TopLevel) {
				iGroupIndex = TreeView_Parameter.SelectedNode.Index;
				// A top-level node gets category index 0xFFFF only if it has children; for a
				// childless group the category index is left as passed in.
				if (0 != TreeView_Parameter.SelectedNode.Nodes.Count) {
					iCategoryIndex = No1CategoryIdx;
				}
			}
			else
			{
				// For a child node both indexes are positions in the tree, not IDs.
				iGroupIndex = TreeView_Parameter.SelectedNode.Parent.Index;
				iCategoryIndex = TreeView_Parameter.SelectedNode.Index;
			}
		}
		
		#endregion
		/// <summary>
		/// 表示グループの切替を行う
		/// </summary>
		/// <param name="wCategoryID">表示したいCategoryID</param>
		protected void ChangeTreeSelection(UInt16 wCategoryID)
		{
			var stSelectGroup = new ST_PARAMETER_GROUP();

			// Unknown categories leave the selection unchanged.
			if (!GetCategoryInfo(wCategoryID, ref stSelectGroup))
				return;

			// The first node, depth-first, with the category's label is used, so duplicate labels
			// resolve to the earliest one.
			var wGroupNode = SearchTreeNode(TreeView_Parameter.Nodes, stSelectGroup.strCategoryLabel);
			if (null == wGroupNode) {
				return ;
			}
			// Reselecting the same node is skipped, which also keeps m_stActiveGroup as it is.
			if (wGroupNode == TreeView_Parameter.SelectedNode) {
				return ;
			}
			// AfterSelect is detached so the programmatic selection does not run
			// OnChangeParameterGroup; BeforeSelect stays attached and still resets the old
			// coloring.
			TreeView_Parameter.AfterSelect -= new TreeViewEventHandler(ParameterTreeView_AfterSelect);
			TreeView_Parameter.SelectedNode = wGroupNode;
			TreeView_Parameter.AfterSelect += new TreeViewEventHandler(ParameterTreeView_AfterSelect);
			
			// The active entry is set directly because OnChangeParameterGroup was bypassed.
			m_stActiveGroup = stSelectGroup;
		}
		/// <summary>
		/// パラメータ説明情報の更新を行う
		/// </summary>
		/// <param name="strGuidance">パラメータ説明文字列</param>
		protected void UpdateGuidance(string strGuidance)
		{
			GuidanceView.Text = strGuidance;
			// Moving the caret to the start keeps the view scrolled to the top of the new text.
			GuidanceView.SelectionStart = TextFirstPosIdx;
			// Forces an immediate repaint so the text shows even while the UI thread is busy.
			GuidanceView.Update();
		}

		/// <summary>
		/// 設定値データの更新を行う
		/// </summary>
		protected void UpdateData()
		{
			var BaseEditorCtrl = (IBaseEditorControl)this.m_BaseEditorCtrl;
			// Bound to the UpdateData event and called after OK; it only refreshes the tree status
			// icons.
			UpdateParameterTreeStatus();
		}
		
		/// <summary>
		/// 再初期化を行う
		/// </summary>
		protected virtual void Reinitialize()
		{
		}

		#region その他メソッド
		/// <summary>
		/// 描画する部品エディタ情報の一部を加工する
		/// </summary>
		/// <param name="stPartsEditorInfo">加工するパーツエディタ情報</param>
		protected virtual void ChangeToPrintBaseEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
		{
		}
		
		/// <summary>
		/// 共通情報セット
		/// </summary>
		/// <param name="llDataElementID">DataElementID</param>
		/// <returns>処理が正常終了したか</returns>
		protected virtual bool PreparePartsEditors(UInt64 llDataElementID)
		{
			// Any failure before the editor is created returns false with no editor hosted and no
			// events bound.
			var cntPara = new ParameterDataAccessor();
			if (!cntPara.ConnectParameterData(llDataElementID)) {
				return false;
			}

			var vecPartsEditorInfo = new List<ST_PARTSEDITOR_INFO>();
			if (!cntPara.GetPartsEditorInfo(ref vecPartsEditorInfo)) {
				return false;
			}

			if (0 == vecPartsEditorInfo.Count) {
				return false;
			}

			// Only the first parts-editor entry is used; further entries are ignored.
			var stPartsEditorInfo = vecPartsEditorInfo[No1EditInfoClassIdx];
			ChangeToPrintBaseEditorClassName(ref stPartsEditorInfo);
			// The entry adjusted by ChangeToPrintBaseEditorClassName is put back so the creation
			// call below uses the adjusted value.
			vecPartsEditorInfo[No1EditInfoClassIdx] = stPartsEditorInfo;

			// A null result, checked next, means no editor could be created from the entry.
			m_BaseEditorCtrl = CommonFunction.CreatePartsEditorObject(vecPartsEditorInfo[No1EditInfoClassIdx], m_EventTransferInstance);

			if (m_BaseEditorCtrl == null) {
				return false;
			}
			// The editor lives inside FlexGrid_PosCtrl, which Terminate later clears and disposes.
			FlexGrid_PosCtrl.Controls.Add(m_BaseEditorCtrl);
			m_BaseEditorCtrl.Visible = true;
			// Gives the hosted editor keyboard focus within this control.
			this.ActiveControl = m_BaseEditorCtrl;

			// Registration is keyed by the data element ID, and every event binding below uses the
			// same ID.
			m_EventTransferInstance.AddEventLibrary(llDataElementID);
			m_EventTransferInstance.AddNotifyNode(llDataElementID);
			m_EventTransferInstance.AddMenuHandler(llDataElementID);
			// Binds each event type the editor can raise to a method of this control; these
			// bindings come before InitializeControl, so events raised while the editor
			// initializes would already reach this control.
			m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateData, new EventFuncVoid(UpdateData));
			m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateGuidance, new EventFuncString(UpdateGuidance));
			m_EventTransferInstance.SetEvent(llDataElementID, EventType.ChgTreeSelection, new EventFuncUInt16(ChangeTreeSelection));
			m_EventTransferInstance.SetEvent(llDataElementID, EventType.Reinitialize, new EventFuncVoid(Reinitialize));
			m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateTreeStatus, new EventFuncVoid(UpdateParameterTreeStatus));
			m_EventTransferInstance.SetEvent(llDataElementID, EventType.ShowContextMenu, new EventFuncPoint(ShowContextMenu));
			m_EventTransferInstance.SetEvent(llDataElementID, EventType.RegistOperationData, new EventFuncOPData(RegistOperationData));
			m_EventTransferInstance.SetEvent(llDataElementID, EventType.ClearOperationData, new EventFuncVoid(ClearOperationData));
			m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateParameterTree, new EventFuncUInt32List(UpdateParameterTree));
			m_EventTransferInstance.SetEvent(llDataElementID, EventType.ActiveParameter, new EventFuncParamArgs(ActiveParameter));

			((IBaseEditorControl)m_BaseEditorCtrl).InitializeControl(llDataElementID);

			return true;
		}

		/// <summary>
		/// ツリー検索
		/// </summary>
		/// <param name="TreeCollection">TreeNodeCollection</param>
		/// <param name="szSearchName">検索名</param>
		/// <returns>検索名に該当したTreeNode</returns>
		private TreeNode SearchTreeNode(TreeNodeCollection TreeCollection, string szSearchName)
		{
			// Depth-first search that returns the first node whose text equals the name exactly,
			// or null if none does.
			foreach (TreeNode tNode in TreeCollection) {
				if (tNode.Text.Equals(szSearchName))
					return tNode;
				else {
					if (tNode.Nodes != null) {
						TreeNode outPutNode = SearchTreeNode(tNode.Nodes, szSearchName);
						if (null != outPutNode)
							return outPutNode;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// ステータスアイコンを装飾する
		/// </summary>
		private void CreateIconImageList()
		{
			// Images 1 and 2 are the changed and error status images used as overlays.
			Bitmap imgChange = new Bitmap(ParameterTree_ImageList.Images[1]);
			Bitmap imgError = new Bitmap(ParameterTree_ImageList.Images[2]);
			imgChange.MakeTransparent(ColorDefine.Icon_TransparentColor);
			imgError.MakeTransparent(ColorDefine.Icon_TransparentColor);

			// n counts every image after the three status images; the loops below read only those
			// original icons.
			var imgCount = ParameterTree_ImageList.Images.Count - 3;
			Bitmap cloneIcon = null;
			// New images are appended at the end, so indexes i + 3 still point at original icons
			// in both loops.
			for (var i = 0; i < imgCount; i++) {
				cloneIcon = new Bitmap(ParameterTree_ImageList.Images[i + 3]);
				using(Graphics push_g = Graphics.FromImage(cloneIcon)){
					// 差分用画像貼り付け
					push_g.DrawImage(imgChange, IconImageX, IconImageY, imgChange.Width, imgChange.Height);
					// AddStrip with a single icon-sized bitmap appends exactly one image, at index
					// 3 + n + i.
					ParameterTree_ImageList.Images.AddStrip(cloneIcon);
				}
				cloneIcon.Dispose();
			}

			// Error copies land at 3 + 2n + i, after all changed copies.
			for (var i = 0; i < imgCount; i++) {
				cloneIcon = new Bitmap(ParameterTree_ImageList.Images[i + 3]);
				using (Graphics push_g = Graphics.FromImage(cloneIcon)) {
					// エラー用画像貼り付け
					push_g.DrawImage(imgError, IconImageX, IconImageY, imgError.Width, imgError.Height);
					ParameterTree_ImageList.Images.AddStrip(cloneIcon);
				}
				cloneIcon.Dispose();
			}

			// Example: with 25 images, n is 22; original icon 10 has its changed copy at 32 and
			// its error copy at 54.
			m_iChangedIconOffset = imgCount;
			// These offsets hold only for icon indexes in the original block 3 to 3 + n - 1, which
			// iIconImageIndex values are expected to use.
			m_iErrorIconOffset = imgCount * ErrorIconImageOffset;

			imgChange.Dispose();
			imgError.Dispose();
		}

		/// <summary>
		/// ツリー状態更新
		/// </summary>
		protected void UpdateParameterTreeStatus()
		{
			// First pass sets each child node's icon to its category status, which is also the
			// index of the matching status image.
			foreach (ST_PARAMETER_GROUP stGroupInfo in m_stGroupArray) {
				var Node = SearchTreeNode(TreeView_Parameter.Nodes, stGroupInfo.strCategoryLabel);
				// Top-level nodes are skipped here; they get group icons in the passes below.
				if (Node == null || Node.Level == TopLevel) {
					continue;
				}
				int nIconType, nIconIndex;
				// Status 0, 1 or 2 selects the default, changed or error status image.
				nIconIndex = nIconType = CheckCategoryStatus(stGroupInfo.wCategoryID);
				//DefaultStatus = 0  ChangedStatus = 1  ErrorStatus = 2

				Node.SelectedImageIndex = (int)nIconIndex;
				Node.ImageIndex = nIconType;
			}

			// Three passes follow, for statuses 0, 1 and 2; each later pass overwrites the earlier
			// one, so error beats changed and changed beats default.
			foreach (TreeNode TNode in TreeView_Parameter.Nodes) {
				int iStatusIndex;

				// A group with any default child gets its plain icon; a childless group gets it
				// when its own category status is 0.
				if (CheckNodeStatus(TNode.Nodes, 0)){

					var stGroupInfo = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group)
														  { return TNode.Text == Group.strCategoryLabel; });

					TNode.SelectedImageIndex = iStatusIndex = stGroupInfo.iIconImageIndex;
					TNode.ImageIndex = iStatusIndex;
				} else if (TNode.Nodes.Count == NoNodeIDGroup
					&& CheckCategoryStatus(m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group)
															   { return TNode.Text == Group.strCategoryLabel; }).wCategoryID) == 0) {
					var stGroupInfo = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group)
														  { return TNode.Text == Group.strCategoryLabel; });

					TNode.SelectedImageIndex = iStatusIndex = stGroupInfo.iIconImageIndex;
					TNode.ImageIndex = iStatusIndex;
				}
			}

			// Example: a group with one changed child and one unchanged child ends with the
			// changed icon, iIconImageIndex + n.
			foreach (TreeNode TNode in TreeView_Parameter.Nodes) {
				int iStatusIndex;

				if (CheckNodeStatus(TNode.Nodes, 1)) {

					var stGroupInfo = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group)
														  { return TNode.Text == Group.strCategoryLabel; });

					TNode.SelectedImageIndex = iStatusIndex = stGroupInfo.iIconImageIndex + m_iChangedIconOffset;
					TNode.ImageIndex = iStatusIndex;
				} else if (TNode.Nodes.Count == NoNodeIDGroup
					   && 1 == CheckCategoryStatus(m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group)
																								 { return TNode.Text == Group.strCategoryLabel; }).wCategoryID)) {
					var stGroupInfo = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group)
														  { return TNode.Text == Group.strCategoryLabel; });

					TNode.SelectedImageIndex = iStatusIndex = stGroupInfo.iIconImageIndex + m_iChangedIconOffset;
					TNode.ImageIndex = iStatusIndex;
				}
			}

			// Any error child, or an error status of a childless group, gives the error variant at
			// iIconImageIndex + 2n.
			foreach (TreeNode TNode in TreeView_Parameter.Nodes) {
				int iStatusIndex;
				if (CheckNodeStatus(TNode.Nodes, 2)){

					var stGroupInfo = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group)
														  { return TNode.Text == Group.strCategoryLabel; });

					TNode.SelectedImageIndex = iStatusIndex = stGroupInfo.iIconImageIndex + m_iErrorIconOffset;
					TNode.ImageIndex = iStatusIndex;
				} else if (TNode.Nodes.Count == NoNodeIDGroup && 2
					   == CheckCategoryStatus(m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group)
																  { return TNode.Text == Group.strCategoryLabel; }).wCategoryID)) {
					var stGroupInfo = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group)
														  { return TNode.Text == Group.strCategoryLabel; });

					TNode.SelectedImageIndex = iStatusIndex = stGroupInfo.iIconImageIndex + m_iErrorIconOffset;
					TNode.ImageIndex = iStatusIndex;
				}
			}
		}

		/// <summary>
		/// チェック情報ステータスチェック
		/// </summary>
		/// <param name="TreeCollection">TreeNodeCollection</param>
		/// <param name="iStatusType">チェック情報ステータス</param>
		/// <returns>対象</returns>
		private bool CheckNodeStatus(TreeNodeCollection TreeCollection, int iStatusType)
		{
			// Returns true if any descendant, at any depth, has the given image index; the nodes
			// passed in are not compared with themselves.
			foreach (TreeNode tNode in TreeCollection) {
				if (tNode.ImageIndex.Equals(iStatusType))
					return true;
				else {
					if (tNode.Nodes != null) {
						bool bStatus = CheckNodeStatus(tNode.Nodes, iStatusType);
						if (true == bStatus)
							return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// カテゴリ情報ステータスチェック
		/// </summary>
		/// <param name="wCategoryID">CategoryID</param>
		/// <returns>カテゴリのステータス</returns>
		protected virtual ushort CheckCategoryStatus(ushort wCategoryID)
		{
			// Status values come from the hosted editor, so m_BaseEditorCtrl must be set before
			// the tree status is refreshed.
			var Editctrl = (IBaseEditorControl)m_BaseEditorCtrl;
			return Editctrl.CheckCategoryStatus(wCategoryID);
		}

		/// <summary>
		/// コンテキストメニュー表示処理
		/// </summary>
		public void ShowContextMenu(Point MousePoint)
		{
			// Raised from the editor through EventTransfer; the owner of this control decides
			// which menu to show at the point.
			var Args = new ContextMenuEventArgs();
			Args.Point = MousePoint;
			ShowContextMenuEventHandler(this, Args);
		}

		/// <summary>
		/// 操作情報の登録処理
		/// </summary>
		/// <param name="OperationData">OperationData</param>
		/// <remarks>Undo・Redo機能における登録用メソッド</remarks>
		public void RegistOperationData(OperationData OperationData)
		{
			// Called through the RegistOperationData event by the hosted editor after each edit.
			m_UndoInfoCtrl.AddOperationData(OperationData);
		}

		/// <summary>
		/// 操作情報の初期化処理
		/// </summary>
		public void ClearOperationData()
		{
			// Bound to the ClearOperationData event so the editor can reset the history.
			m_UndoInfoCtrl.ClearAllData();
		}

		/// <summary>
		/// 表示内容変更に伴う可変部テーブルのチェック動作
		/// </summary>
		/// <remarks>グループ切り替え時に可変部テーブルの整合性チェックを行いたい場合はオーバーライドしてTrueを返すようにする</remarks>
		/// <returns>true / false</returns>
		protected virtual bool SwitchingCheckParameter(UInt16 wGroupID)
		{
			// Base version allows every group switch; OnChangeParameterGroup calls it with the
			// group being left.
			return true;
		}

		/// <summary>
		/// 外部起因編集操作処理
		/// </summary>
		/// <param name="opeType">編集操作区分</param>
		/// <returns>true / false</returns>
		private bool OtherControl_EditOperation(EditOperationType opeType)
		{
			// 検索 テキストフォーカス
			if (Edit_SearchSetting.Focused){
				EditOperation(opeType, Edit_SearchSetting);
				return true;
			}
			// 説明文 テキストフォーカス
			if (GuidanceView.Focused){
				EditOperation(opeType, GuidanceView);
				return true;
			}
			// Neither text box has focus, so the caller passes the operation on to the hosted
			// editor.
			return false;
		}

		/// <summary>
		/// 外部起因編集操作動作
		/// </summary>
		/// <param name="opeType">編集操作区分</param>
		/// <param name="targetTextCtrl">対象テキスト</param>
		private void EditOperation(EditOperationType opeType, TextBox targetTextCtrl)
		{
			// Clipboard errors are ignored, so a busy clipboard makes Copy silently do nothing.
			if (EditOperationType.Copy == opeType){
				try{
					Clipboard.SetDataObject(targetTextCtrl.SelectedText);
				}catch(System.Runtime.InteropServices.ExternalException){/* null */}
			}
			
			// Cut copies first and removes the selection only in an editable box; in a read-only
			// box it acts as Copy.
			if (EditOperationType.Cut == opeType){
				try{
					Clipboard.SetDataObject(targetTextCtrl.SelectedText);
				}catch(System.Runtime.InteropServices.ExternalException){/* null */}
				if (!targetTextCtrl.ReadOnly){
					targetTextCtrl.SelectedText = "";
				}
			}

			if (EditOperationType.Paste == opeType){
				string ret = null;
				try{
					ret = Clipboard.GetText();
				}catch(System.Runtime.InteropServices.ExternalException){/* null */}
				// Empty or unavailable clipboard text leaves the box unchanged.
				if (string.IsNullOrEmpty(ret)){
					return ;
				}
				// Pasting into a read-only box does nothing.
				if (!targetTextCtrl.ReadOnly){
					string buf;
					int selStart = targetTextCtrl.SelectionStart;
					// The selection is replaced by the pasted text; for "abcdef" with start 2,
					// length 2 and clipboard "XY" the result is "abXYef".
					buf = targetTextCtrl.Text.Substring(0, selStart);
					buf += ret;
					buf += targetTextCtrl.Text.Substring(selStart + targetTextCtrl.SelectionLength);
					targetTextCtrl.Text = buf;
					// The caret goes right after the pasted text, here position 4, with no
					// selection.
					targetTextCtrl.SelectionStart = selStart + ret.Length;
					targetTextCtrl.SelectionLength = ClearTextSelection;
				}
			}
		}
		
		/// <summary>
		/// 指定した項目IDに対応する高速カウンタ情報画面を表示する
		/// </summary>
		/// <param name="dwItemID">処理対象の項目ID</param>
		protected virtual void SwitchingHighSpeedCounter(UInt32 dwItemID)
		{
		}
		
		/// <summary>
		/// 指定したグループIDのグループINDEXを返す
		/// </summary>
		/// <param name="dwGroupID">グループID</param>
		/// <returns>グループIndex</returns>
		private UInt16 ChangeGroupIDToGroupIndex(UInt32 dwGroupID)
		{
			// Counts from 1 so callers subtract GroupIDIdxOffset; the ID must belong to some
			// top-level node for the result to address an existing node.
			UInt16 iCount = GroupIDIdxOffset;
			UInt32 dwPreGroupID = uint.Parse("65535");
			UInt32 dwGetGroupID = 0;
			
			// Walks top-level nodes in order, counting each change of group ID until the wanted ID
			// is reached.
			foreach (TreeNode Node in TreeView_Parameter.Nodes) {
				dwGetGroupID = Convert.ToUInt32(Node.Tag);
				// Adjacent nodes with the same ID are counted once; example: tags 1, 2, 5 and
				// target 5 return 3, so the caller uses node index 2.
				if (dwGetGroupID != dwGroupID && dwPreGroupID != dwGetGroupID) {
					dwPreGroupID = Convert.ToUInt32(Node.Tag);
					iCount++;
				}
				else if (dwGetGroupID == dwGroupID) {
					break;
				}
			}
			return iCount;
		}
		
		/// <summary>
		/// 補間設定リストの更新
		/// </summary>
		protected virtual void UpdateInterpolateItem()
		{
		}
		
		/// <summary>
		/// 検索ボックスが入力画面の時
		/// </summary>
		void Edit_SearchSetting_GotFocus(object sender, EventArgs e)
		{
			var sBox = ((TextBox)sender);
			// Gray text marks the hint shown before first use; it is cleared once and the color
			// switched, so later focus keeps the typed text.
			if (Edit_SearchSetting.ForeColor == System.Drawing.SystemColors.GrayText) {
				sBox.ResetText();
				Edit_SearchSetting.ForeColor = System.Drawing.SystemColors.WindowText;
			}
			// Selecting everything lets the next keystroke replace the previous keyword.
			sBox.SelectAll();
		}
		
		/// <summary>
		/// 検索ボックスで選択された検索種別でパラメータ検索する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void button_SearchStart_Click(object sender, EventArgs e)
		{
			string keyWord = Edit_SearchSetting.Text;
			
			// The gray check stops the hint text itself from being searched.
			if (string.IsNullOrEmpty(keyWord) == false && Edit_SearchSetting.ForeColor != System.Drawing.SystemColors.GrayText) {
				// Clearing first is needed because m_SearchInfo is keyed by list index, and adding
				// an index again would throw.
				ClearSearchResult();
				Search(keyWord);
				// The results tab is shown even when nothing matched.
				TabControl_List.SelectedTab = TabPage_Search;
			}
		}
		
		/// <summary>
		/// 前回の検索結果をクリアする
		/// </summary>
		protected void ClearSearchResult()
		{
			ListBox_Search.Items.Clear();
			m_SearchInfo.Clear();
		}
		
		/// <summary>
		/// Enter 入力で検索開始
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void Edit_SearchSetting_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter goes through the search button so both paths share the same guards.
			if (Keys.Return == e.KeyCode) {
				this.button_SearchStart.PerformClick();
			}
		}
		
		/// <summary>
		/// キーワードに該当するパラメータを検索する
		/// </summary>
		/// <param name="txt"></param>
		protected virtual void Search(String txt)
		{
			List<ParameterItemInfo> fList;

			// Nothing is listed if the editor cannot supply parameter information.
			if ((this.m_BaseEditorCtrl as IBaseEditorControl).GetParameterInfo(out fList)){
				foreach(ParameterItemInfo p in fList){
					// The match is case-sensitive; an item matching by name is listed by name and
					// not checked against its description.
					if (IndexOfTextBoundaryValue <= p.ItemName.IndexOf(txt)){
						// The index returned by Items.Add is used as the key in m_SearchInfo,
						// tying each list row to its parameter.
						int keyCount = ListBox_Search.Items.Add(p.ItemName);
						m_SearchInfo.Add(keyCount, p);
					}else if (IndexOfTextBoundaryValue <= p.Description.IndexOf(txt)){
						int keyCount = ListBox_Search.Items.Add(p.Description);
						m_SearchInfo.Add(keyCount, p);
					}
				}
			}
		}

		/// <summary>
		/// 検索結果からナビゲーションする
		/// </summary>
		/// <param name="idx">検索結果リストのインデックス</param>
		protected virtual void SearchJump(int idx)
		{
			// The index must come from the current results; ClearSearchResult empties the map and
			// the list together so they stay in step.
			ParameterItemInfo info = (ParameterItemInfo)m_SearchInfo[idx];
			var EditorCtrl = (IBaseEditorControl)m_BaseEditorCtrl;
			// The group is switched before the cursor jump so the item is on screen when the
			// cursor moves to it.
			EditorCtrl.SwitchingShowGroup(info.GroupID, true);
			EditorCtrl.JumpCursor(info.ItemID);
		}
		
		/// <summary>
		/// リストのダブルクリックで入力位置へ移動
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ListBox_Search_DoubleClick(object sender, EventArgs e)
		{
			var lBox = ((ListBox)sender);
			// Double-clicking empty space leaves SelectedIndex at -1, which is ignored.
			if (SearchResultNo1SelectionIdx <= lBox.SelectedIndex) {
				SearchJump(lBox.SelectedIndex);
			}
		}
		
		/// <summary>
		/// リストでの Enter 入力で入力位置へ移動
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ListBox_Search_KeyDown(object sender, KeyEventArgs e)
		{
			var lBox = ((ListBox)sender);
			if (Keys.Return == e.KeyCode) {
				// Same guard as the double-click handler, so Enter with no selection does nothing.
				if (SearchResultNo1SelectionIdx <= lBox.SelectedIndex) {
					SearchJump(lBox.SelectedIndex);
				}
			}
		}
		
		
		#endregion
	}
}
