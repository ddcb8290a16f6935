/*
 * Hosts one parameter editor inside a WinForms user control. The control has a tree of parameter
 * groups and categories, a search tab, a guidance text area with link labels, and Check, Default
 * and Apply buttons. PreparePartsEditors creates the hosted editor, places it inside
 * FlexGrid_PosCtrl, and registers callbacks with EventTransfer so the editor can call back into
 * UpdateData, UpdateGuidance, ChangeTreeSelection and the undo methods. The tree, search and
 * colour helpers all read m_stGroupArray. In that list, consecutive entries that share a wGroupID
 * form one top-level node plus its child nodes. Most methods cast m_BaseEditorCtrl to
 * IBaseEditorControl, so they need PreparePartsEditors to have succeeded first.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.HardwareInfo.Managed;

using Mileria.GXW3.Controller.Checker.Managed;

using Mileria.GXW3.Controller.Project.Managed;

using Mileria.GXW3.Utility.Managed.Parameter;
using StringResource = Mileria.GXW3.Resource.StringTable.Managed.StringTableAccessor;



using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	/// <summary>
	/// Top-level tree nodes are named with their group ID and child nodes with their category ID.
	/// These names are what SetGroupColorSelectPattern, GetSelectGroupInfo and
	/// OnChangeParameterGroup use to look nodes up. Tags on child nodes hold status 0, 1 or 2,
	/// written by UpdateParameterTreeStatus.
	/// </summary>
	public class EditorControl : System.Windows.Forms.UserControl
	{
		#region member

		protected System.Windows.Forms.Label Title_ParameterTree;
		protected System.Windows.Forms.Label Title_SettingItem;
		protected System.Windows.Forms.Label Title_Guidance;
		protected System.Windows.Forms.Button CheckButton;
		protected System.Windows.Forms.Button DefaultButton;
		protected System.Windows.Forms.Button OKButton;
		protected System.Windows.Forms.Button button_SearchStart;
		protected System.Windows.Forms.TextBox Edit_SearchSetting;
		protected System.Windows.Forms.TreeView TreeView_Parameter;
		/// <summary>
		/// A read-only text box used as the container for the hosted editor: PreparePartsEditors
		/// adds the editor to its Controls, and Terminate clears and disposes it.
		/// </summary>
		protected System.Windows.Forms.TextBox FlexGrid_PosCtrl;
		/// <summary>
		/// Read-only; the clipboard helpers treat it like the search box when it has focus, so Cut
		/// only copies from it.
		/// </summary>
		protected System.Windows.Forms.TextBox GuidanceView;
		private System.Windows.Forms.GroupBox Separator1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.SplitContainer splitContainer3;
		private System.Windows.Forms.SplitContainer splitContainer4;
		private System.Windows.Forms.SplitContainer splitContainer5;
		private System.Windows.Forms.SplitContainer splitContainer6;
		protected System.Windows.Forms.Label Title_LinkConnection;
		private ImageList ParameterTree_ImageList;
		private ToolStripEx toolStrip;
		private ToolStripButton toolStripExpand;
		private ToolStripButton toolStripCollapse;
		//-------------------------------------------------------
		//Member Variable for base control
		protected UserControl				 m_BaseEditorCtrl;			// Pointer of base control
		//-------------------------------------------------------
		//Member Variable for group information
		public ST_PARAMETER_GROUP			 m_stActiveGroup;			// Group information of display group
		/// <summary>
		/// Order matters here: the first entry of each run of equal wGroupID becomes a top-level
		/// node and the later entries become its children. Every tree builder and index lookup
		/// below walks the list in this order.
		/// </summary>
		public List<ST_PARAMETER_GROUP>		 m_stGroupArray;				// Group information array
		/// <summary>
		/// Cleared while OnChangeParameterGroup is switching groups and set back to true when it
		/// finishes or when displaying the new group fails.
		/// </summary>
		protected bool                       m_bJumpSelectGroup;        // True : This application jump group select. 
		//-------------------------------------------------------
		//Member variable of color pattern
		private int							m_iChangedIconOffset;				// Offset value of icon for change patter
		/// <summary>
		/// Set by CreateIconImageList together with m_iChangedIconOffset. Adding either offset to a
		/// group's base icon index selects the copy of that icon with the changed or the error
		/// overlay.
		/// </summary>
		private int							m_iErrorIconOffset;					// Offset value of icon for error pattern
		//-------------------------------------------------------
		//Member Variable for undo/redo
		protected UndoRedoController		m_UndoInfoCtrl;				// Management Pointer of UndoRedo
		//-------------------------------------------------------
		//Member Variable for Search Button
		protected Dictionary<int, Object>	m_SearchInfo = new Dictionary<int, Object>();		// Seach location infomation
		//-------------------------------------------------------
		//Member Variable Jump 
		private Dictionary<ushort, ushort>	m_SearchGroupIDMap;
		//-------------------------------------------------------			
		//Member Variable Element event register 
		private ElementEventRegister		m_ElementEvent;
		//-------------------------------------------------------
		//Member Variable Position change
		protected bool						m_bPositionChageMode;
		//-------------------------------------------------------
		//Member Variable Reset all combobox condition 
		protected bool						m_bResetAllCondition;
		//-------------------------------------------------------

        //Member guidance controller
        protected GuidanceController m_GuidanceController;

		//-------------------------------------------------------
        //-------------------------------------------------------
        //Member Variable Editor Control
        protected EventTransfer m_EventTransferInstance;
        //-------------------------------------------------------

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl TabControl_List;
		private System.Windows.Forms.TabPage TabPage_Patameter;
		private System.Windows.Forms.TabPage TabPage_Search;
		/// <summary>
		/// Each list index is the key of the matching ParameterItemInfo in m_SearchInfo, so the
		/// list and that dictionary must be filled and cleared together.
		/// </summary>
		protected System.Windows.Forms.ListBox ListBox_Search;
		private System.Windows.Forms.TextBox textBoxConnection;
		private System.Windows.Forms.LinkLabel linkLabelConnection;
        #endregion

        #region property

        /// <summary>
        /// Uses a direct cast, so it yields null before an editor is hosted and throws
        /// InvalidCastException if the hosted control does not implement IBaseEditorControl.
        /// </summary>
        public IBaseEditorControl BaseEditorCtrl
        {
            get 
            { 
                return (IBaseEditorControl)m_BaseEditorCtrl; 
            }
        }

        #endregion

        #region event

        /// <summary>
        /// Each event starts with an empty delegate, so the class raises them without a null check
        /// even when nobody has subscribed.
        /// </summary>
        public event EventHandler<ContextMenuEventArgs> ShowContextMenuEventHandler = delegate { };
        public event EventHandler<EventArgs> NotifyApplicationEventHandler = delegate { };
        public event EventHandler<ParamEventArgs> GetDataNameEventHandler = delegate { };
        public event EventHandler<ApplyEventArgs> NotifyOnOKButtonEventHandler = delegate { };

        #endregion

        #region constructor
		/// <summary>
		/// Fields are set before InitializeComponent. Label texts and icon generation come after it
		/// because they use the controls and the image list that InitializeComponent creates.
		/// </summary>
		public EditorControl(EventTransfer EventTransferInstance)
		{
            m_EventTransferInstance = EventTransferInstance;
			m_BaseEditorCtrl = null;

			// Owns the undo and redo history. RegistOperationData fills it, OnOKButton and
			// ClearOperationData empty it, and Undo and Redo consume it.
			m_UndoInfoCtrl = new UndoRedoController();

			//Initialize group 
			m_stGroupArray = new List<ST_PARAMETER_GROUP>();
			// Starts with group and category ID 0. The colour helpers skip group 0, so the first
			// BeforeSelect does not recolour any node.
			m_stActiveGroup = new ST_PARAMETER_GROUP();
			m_stActiveGroup.wGroupID = 0;
			m_stActiveGroup.wCategoryID = 0;
			m_stActiveGroup.dwGroupIndex = 0;
			m_stActiveGroup.dwJumpRow = 0;
			m_stActiveGroup.strCategoryLabel = "";
			// Stays true outside a group switch; OnChangeParameterGroup clears it only while it is
			// running.
			m_bJumpSelectGroup = true;

			// Maps category ID to group ID for categories visible as leaf nodes. It is emptied
			// whenever the tree is rebuilt and refilled lazily by Search.
			m_SearchGroupIDMap = new Dictionary<ushort, ushort>();
			m_ElementEvent = new ElementEventRegister();

			//Guidance controller is base constructor
			m_GuidanceController = new GuidanceController();

			// Must run before the text assignments and CreateIconImageList below, which
			// dereference the controls and the image list created here.
			InitializeComponent();

			//-------------------------------------------------------
			//Initialize View object
			Title_ParameterTree.Text		= StringResource.Instance.GetString( (Resource.StringTable.Managed.GXW3StringID) Define.EC_GXWEDIT_PARAM_ID.ID_PARAMETREEVIEW_TITLE);
			Title_SettingItem.Text			= StringResource.Instance.GetString( (Resource.StringTable.Managed.GXW3StringID) Define.EC_GXWEDIT_PARAM_ID.ID_EDIT_TITLE);
			Title_Guidance.Text				= StringResource.Instance.GetString( (Resource.StringTable.Managed.GXW3StringID) Define.EC_GXWEDIT_PARAM_ID.ID_GUIDANCEVIEW_TITLE);
			CheckButton.Text				= StringResource.Instance.GetString( (Resource.StringTable.Managed.GXW3StringID) Define.EC_GXWEDIT_PARAM_ID.ID_CHECK_BUTTON_TITLE);
			DefaultButton.Text				= StringResource.Instance.GetString( (Resource.StringTable.Managed.GXW3StringID) Define.EC_GXWEDIT_PARAM_ID.ID_DEFAULT_BUTTON_TITLE);
			OKButton.Text					= StringResource.Instance.GetString( (Resource.StringTable.Managed.GXW3StringID) Define.EC_GXWEDIT_PARAM_ID.ID_OK_BUTTON_TITLE);
			Edit_SearchSetting.Text			= StringResource.Instance.GetString( (Resource.StringTable.Managed.GXW3StringID) Define.EC_GXWEDIT_PARAM_ID.ID_SEARCH_EDITMESSAGE);
			TabPage_Patameter.Text			= StringResource.Instance.GetString( (Resource.StringTable.Managed.GXW3StringID) Define.EC_GXWEDIT_PARAM_ID.ID_PARAMETREEVIEW_TAB);
			TabPage_Search.Text				= StringResource.Instance.GetString( (Resource.StringTable.Managed.GXW3StringID) Define.EC_GXWEDIT_PARAM_ID.ID_SEARCH_TAB);
			toolStripExpand.Text			= StringResource.Instance.GetString( (Resource.StringTable.Managed.GXW3StringID) Define.EC_GXWEDIT_PARAM_ID.ID_ARENA_CATEGORYTAG_PARAM_EXPAND);
			toolStripCollapse.Text			= StringResource.Instance.GetString( (Resource.StringTable.Managed.GXW3StringID) Define.EC_GXWEDIT_PARAM_ID.ID_ARENA_CATEGORYTAG_PARAM_CLOSE);
			Title_LinkConnection.Text		= StringResource.Instance.GetString( (Resource.StringTable.Managed.GXW3StringID) Define.EC_GXWEDIT_PARAM_ID.ID_PARAMETREEVIEW_LINK_TITLE);
			//-------------------------------------------------------

			CreateIconImageList();

			// Replaces the text box's default context menu with one that has no items, so
			// right-clicking the search box shows no edit menu.
			Edit_SearchSetting.ContextMenu = new System.Windows.Forms.ContextMenu();
		}
		#endregion

        #region method

		/// <summary>
		/// The base version accepts any element ID and does nothing; derived editors override it.
		/// </summary>
		public virtual bool Initialize(UInt64 llDataElementID)
		{
			return true;
		}
		/***
		 * 親クラスからコントロールの解放を行う処理
		 **/
		public virtual int Terminate()
		{
			((IBaseEditorControl)m_BaseEditorCtrl).TerminateControl();
			// Clears element subscriptions and then the derived-class events, after the hosted
			// editor has terminated itself.
			m_ElementEvent.ClearEvent();
			ClearEvent();

			// The hosted editor is removed from the container before the container is disposed.
			FlexGrid_PosCtrl.Controls.Clear();
			FlexGrid_PosCtrl.Dispose();
			
			// The base version always reports 1.
			return 1;
		}

		/// <summary>
		/// Saving runs the same unsaved-changes prompt as closing the window.
		/// </summary>
		public virtual bool PreprocessForSave()
		{
			return PreprocessForCloseWindow();
		}

		/// <summary>
		/// Returns true at once when the hosted editor has no unsaved edits. Otherwise it asks
		/// Yes/No with No preselected, unless the system is in UI silent mode. Only a No answer
		/// yields false; Yes and silent mode both yield true.
		/// </summary>
		public virtual bool PreprocessForCloseWindow()
		{
			bool bReturnValue = true;

			if (!((IBaseEditorControl)m_BaseEditorCtrl).IsModified())	//Do not have to close completion processing
			{
				return true;
			}

            // When no SystemInfo status element is found, the code treats this as not silent and
            // shows the dialog.
            ISystemStatus infoAccessor = new Mileria.GXW3.Entity.Managed.EntityProvider().FindFirstElement(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.SystemStatus, "SystemInfo") as ISystemStatus;
			if (infoAccessor == null || !infoAccessor.GetUISilentMode())	//Silent mode is FALSE
			{
                string szMessageTitle = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Define.EC_GXWEDIT_PARAM_ID.ID_COMMON_DIALOG_NAME);
				// The message is formatted with the data name returned by GetDataName, which comes
				// from subscribers of GetDataNameEventHandler.
				DialogResult eDlgResult = MessageBox.Show(string.Format(StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Define.EC_GXWEDIT_PARAM_ID.ID_PARAM_SAVELATER_MSG), GetDataName()),
                                                        szMessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
				if (DialogResult.No == eDlgResult)
				{	// [いいえ]ボタン押下
					bReturnValue = false;
				}
			}

			return bReturnValue;
		}

		/// <summary>
		/// Copying data is allowed only when there are no unsaved edits; otherwise the user is told
		/// copying is unsupported and false is returned.
		/// </summary>
		public virtual bool PreprocessForCopyData()
		{
			if (!((IBaseEditorControl)m_BaseEditorCtrl).IsModified())	
			{
				return true;
			}

			//Display information message
			string szMessageTitle = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Define.EC_GXWEDIT_PARAM_ID.ID_COMMON_DIALOG_NAME);
            MessageBox.Show(StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Define.EC_GXWEDIT_PARAM_ID.ID_COPYPARAM_NOTSUPPORT_GUIDANCE), szMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			
			return false;
		}

		/// <summary>
		/// Pasting data is always refused with an information message.
		/// </summary>
		public virtual bool PreprocessForPasteData()
		{
			//Display information message
			string szMessageTitle = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Define.EC_GXWEDIT_PARAM_ID.ID_COMMON_DIALOG_NAME);
			MessageBox.Show(StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Define.EC_GXWEDIT_PARAM_ID.ID_PASTEPARAM_NOTSUPPORT_GUIDANCE), szMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            
			return false;
		}

		/// <summary>
		/// Deleting data is always allowed by the base class.
		/// </summary>
		public virtual bool PreprocessForDeleteData()
		{
			return true;
		}

		/// <summary>
		/// The "PI" entry is a comma-separated list of key=value pairs. For example,
		/// "NodeID=5,ItemID=3" sets dwParam1 to 5 and iParam1 to 3. A nonzero NodeID activates that
		/// parameter; otherwise the cursor jumps to ItemID. Any parse or editor exception ends in
		/// an error message box.
		/// </summary>
		public void Jump(Dictionary<string, string> jumpInfoDic)
		{
			try
			{
				ParamEventArgs args = new ParamEventArgs();
				// Keys that are missing leave the matching ParamEventArgs fields at their
				// defaults. So "ItemID=12" alone routes to JumpCursor(12).
				if (jumpInfoDic.ContainsKey("PI"))
				{
					Dictionary<string, string> piDic = this.ParsePI(jumpInfoDic["PI"]);
					if (piDic.ContainsKey("NodeID"))
					{
						args.dwParam1 = uint.Parse(piDic["NodeID"]);
					}
					if (piDic.ContainsKey("SubInfo"))
					{
						args.dwParam2 = uint.Parse(piDic["SubInfo"]);
					}
					if (piDic.ContainsKey("SubInfo2"))
					{
						args.dwParam3 = uint.Parse(piDic["SubInfo2"]);
					}
					if (piDic.ContainsKey("SubInfo3"))
					{
						args.dwParam4 = uint.Parse(piDic["SubInfo3"]);
					}
					if (piDic.ContainsKey("ItemID"))
					{
						args.iParam1 = int.Parse(piDic["ItemID"]);
					}
					if (piDic.ContainsKey("ValueIndex"))
					{
						args.iParam2 = int.Parse(piDic["ValueIndex"]);
					}
				}

				if (jumpInfoDic.ContainsKey("T"))
				{
					// An unknown "T" value leaves JumpType at its default.
					switch (jumpInfoDic["T"])
					{
						case "Error":
							{
								args.JumpType = ParamEventArgs.JumpTypes.Error;
								break;
							}
						case "Warning":
							{
								args.JumpType = ParamEventArgs.JumpTypes.Warning;
								break;
							}
						case "Reference":
							{
								args.JumpType = ParamEventArgs.JumpTypes.Reference;
								break;
							}
						case "Search":
							{
								args.JumpType = ParamEventArgs.JumpTypes.Search;
								break;
							}
						default:
							break;
					}
				}

				// When no IBaseEditorControl is hosted, the jump silently does nothing.
				IBaseEditorControl ctrl = this.m_BaseEditorCtrl as IBaseEditorControl;
				if (ctrl != null)
				{
					// dwParam1 decides the route: NodeID 0, or no NodeID at all, means a plain
					// cursor jump by item ID.
					if (args.dwParam1 != 0)
					{
						ctrl.ActiveParameter(args);
					}
					else
					{
						ctrl.JumpCursor((uint)args.iParam1);
					}
				}
			}
			catch (System.Exception )
			{
                MessageBox.Show(StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Define.EC_GXWEDIT_PARAM_ID.ID_INDIVIDUALERR_JUMP), StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			}
		}

		//Private Method
		private Dictionary<string,string> ParsePI(string pi)
		{
			// An entry with no '=' makes subparts[1] throw, and a repeated key makes Add throw.
			// Both exceptions reach the catch in Jump.
			Dictionary<string, string> dic = new Dictionary<string, string>();
			string[] parts = pi.Split(',');
			foreach (string part in parts)
			{
				// For "a=b=c" the value stored is "b"; any text after a second '=' is dropped.
				string[] subparts = part.Split('=');
				dic.Add(subparts[0], subparts[1]);
			}
			return dic;
		}

		//-------------------------------------------------------
		//逐条Undo(Undo Redoバッファの積み)
		//-------------------------------------------------------
		public virtual bool CanUndo()
		{
			// Answers from the undo controller alone; it does not consult the hosted editor.
			return m_UndoInfoCtrl.CanUndo();
		}

		/// <summary>
		/// The controller fills postOperationData through ref. RestoreEditOperation returns early
		/// if the controller leaves it null.
		/// </summary>
		public virtual void Undo()
		{
			OperationData	postOperationData	= null;

			//Get information of undo
			m_UndoInfoCtrl.Undo(ref postOperationData);

			//Undoの復元
			RestoreEditOperation(postOperationData);
		}

		public virtual bool CanRedo()
		{
			return m_UndoInfoCtrl.CanRedo();
		}

		/// <summary>
		/// Same flow as Undo, but it takes the entry from the redo side of the controller.
		/// </summary>
		public virtual void Redo()
		{
			OperationData		postOperationData	= null;

			//Get information of rodo
			m_UndoInfoCtrl.Redo(ref postOperationData);

			//Redoの復元
			RestoreEditOperation(postOperationData);
		}

		//-------------------------------------------------------
		//クリップボード操作 Start
		//-------------------------------------------------------
        public virtual bool CanCopy()
        {
            // Always true, so Copy is always offered; Copy itself decides where the command goes.
            return true;
        }

		/// <summary>
		/// If the search box or the guidance view has focus, the command acts on that text box;
		/// otherwise it is forwarded to the hosted editor.
		/// </summary>
		public virtual void Copy()
		{
			if (OtherControl_EditOperation(EditOperationType.Copy))
			{
				return;
			}

			((IBaseEditorControl)m_BaseEditorCtrl).Copy();
		}

        public virtual bool CanCut()
        {
            return true;
        }

		/// <summary>
		/// Routed like Copy. In the read-only guidance view, a cut only copies.
		/// </summary>
		public virtual void Cut()
		{
			if (OtherControl_EditOperation(EditOperationType.Cut))
			{
				return;
			}

			((IBaseEditorControl)m_BaseEditorCtrl).Cut();
		}

        public virtual bool CanPaste()
        {
            return true;
        }

		/// <summary>
		/// Routed like Copy; pasting into the guidance view has no effect because it is read-only.
		/// </summary>
		public virtual void Paste()
		{
			if (OtherControl_EditOperation(EditOperationType.Paste))
			{
				return;
			}

			((IBaseEditorControl)m_BaseEditorCtrl).Paste();
		}
		//-------------------------------------------------------
		//クリップボード操作 End
		//-------------------------------------------------------

		//defaultボタンイベント
		private void DefaultButton_Click(object sender, System.EventArgs e)
		{
			// Goes through a virtual method so derived editors can replace the confirmation step.
			OnDefaultButton();
		}

		//checkボタンイベント
		private void CheckButton_Click(object sender, System.EventArgs e)
		{
			//check一括
			OnCheckButton();
		}

		//Apply buttonイベント
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			//当該グループの値を反映する
			OnOKButton();
		}

		//Default button check
		protected virtual void OnDefaultButton()
		{
			// No is preselected, so pressing Enter on the dialog leaves the values unchanged.
			string szMessageTitle = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Define.EC_GXWEDIT_PARAM_ID.ID_COMMON_DIALOG_NAME);
			DialogResult eDlgResult = MessageBox.Show(StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Define.EC_GXWEDIT_PARAM_ID.ID_PARAMDFLT_QUERY_GUIDANCE), szMessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
			if (DialogResult.Yes == eDlgResult)
			{
				//Restore default parameter	
				RestoreDefaultValue();
			}
		}

		/// <summary>
		/// Resets only the group that is currently active, not the whole data element.
		/// </summary>
		public void RestoreDefaultValue()
		{
			((IBaseEditorControl)m_BaseEditorCtrl).RestoreDefaultValue(m_stActiveGroup.wGroupID);
		}

		//Check button
		protected virtual void OnCheckButton()
		{
			// Shows a message only when the check passes; nothing is shown here when it fails.
			if (((IBaseEditorControl)m_BaseEditorCtrl).CheckEditValue(m_stActiveGroup.wGroupID))	// No Error
			{
				string szMessageTitle = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Define.EC_GXWEDIT_PARAM_ID.ID_COMMON_DIALOG_NAME);
				MessageBox.Show(StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Define.EC_GXWEDIT_PARAM_ID.ID_OPECHK_NOERROR_GUIDANCE), szMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		//Apply button Check
		protected virtual bool OnOKButton()
		{
            // Subscribers can set Result. Cancel or Yes makes this method return true without
            // applying anything here, so true does not always mean the values were applied.
            ApplyEventArgs stargs = new ApplyEventArgs();
            NotifyOnOKButtonEventHandler(this, stargs);

            if (ApplyEventArgs.Results.Cancel == stargs.Result)
            {
                return true;
            }
            if (ApplyEventArgs.Results.Yes == stargs.Result)
            {
                return true;
            }
            // On a successful apply it raises the application notification, refreshes the Apply
            // button and the tree icons, and empties the undo history. Undo therefore cannot step
            // back past an applied state.
            bool Applied = ((IBaseEditorControl)m_BaseEditorCtrl).ApplyEditValue();
            if (Applied)
            {
                NotifyApplicationEventHandler(this, new EventArgs());
                UpdateData();
                m_UndoInfoCtrl.ClearAllData();
            }
			return Applied;
		}

		/// <summary>
		/// Marking Escape as an input key makes the text box itself receive the KeyDown for it.
		/// </summary>
		private void GuidanceView_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				e.IsInputKey = true;
			}
		}

		/// <summary>
		/// The KeyDown then marks Escape as handled by the guidance view.
		/// </summary>
		private void GuidanceView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// The base version ignores jumps; OnChangeParameterGroup and SearchJump call it with a
		/// column of 1 and a row or item ID.
		/// </summary>
		protected virtual void JumpCursor(uint dwColumn, uint dwHorizontal)
		{
			return;
		}

		/// <summary>
		/// The base version returns false, so a group switch in OnChangeParameterGroup or
		/// SearchJump stops early unless a derived class displays the group.
		/// </summary>
		protected virtual bool DisplayParameterData(ushort wGroupID)
		{
			return false;
		}

		/// <summary>
		/// A null operation, such as an undo or redo the controller did not fill, is ignored.
		/// </summary>
		protected virtual void RestoreEditOperation( OperationData OperationData )
		{
            //Error check
			if (OperationData == null)
			{
				return;
			}

			((IBaseEditorControl)m_BaseEditorCtrl).RestoreEditOperation( OperationData );
		}

		protected virtual void ActiveParameter(ParamEventArgs args)
		{
			((IBaseEditorControl)m_BaseEditorCtrl).ActiveParameter( args );	
		}

        /// <summary>
        /// Hook for derived classes; Terminate calls it after clearing element events.
        /// </summary>
        protected virtual void ClearEvent()
        {
            return;
        }

		//Tree VeiwにExpandボタンイベント
		private void toolStripExpand_Click(object sender, System.EventArgs e)
		{
			// Expands every level of the parameter tree.
			TreeView_Parameter.ExpandAll();
		}
		//Tree VeiwにCollapseボタンイベント
		private void toolStripCollapse_Click(object sender, System.EventArgs e)
		{
			// Collapsing hides child nodes, so a selected child is replaced by its top-level
			// parent. Only one level is walked up, which matches the two-level tree built here. With
			// no selection the tree is only collapsed.
			TreeNode SelectNode = TreeView_Parameter.SelectedNode;
			TreeView_Parameter.CollapseAll();
			if (SelectNode == null)
			{
				return;
			}
			if (SelectNode.Level != 0)
			{
				SelectNode = SelectNode.Parent;
			}
			TreeView_Parameter.SelectedNode = SelectNode;
		}

		//引数の情報を基に、左側の項目リストを更新する
		public void UpdateParameterTree(List<uint> InvalidGroupIDList)
		{
			TreeNode		CapTreeView	= new TreeNode();
			// 0xFFFF means no top-level node has been created yet, so the first valid entry always
			// starts a new top node.
			ushort			CapGroupID	= 0xFFFF;

			//All of the items on the left side of the clear
			TreeView_Parameter.Nodes.Clear();

			m_SearchGroupIDMap.Clear();
			
			foreach(var stGroupInfo in m_stGroupArray)
			{
				// Every entry whose group ID is in InvalidGroupIDList is skipped, so an invalid
				// group disappears with all its children.
				int index = InvalidGroupIDList.FindIndex(delegate(uint dwGroupID)
				{
					return dwGroupID == stGroupInfo.wGroupID;
				});
				
				// Example: entries (group 1, category 1, "A"), (group 1, category 2, "B") and
				// (group 2, category 3, "C") produce top node "A" named "1" with child "B" named
				// "2", and top node "C" named "2".
				if (-1 == index)
				{
					//Left view in a group
					if ((CapGroupID == stGroupInfo.wGroupID) && (0xFFFF != CapGroupID))
					{	// Same as GroupID, Last update GroupID
						TreeNode	CategoryTree = new TreeNode( stGroupInfo.strCategoryLabel );
						CategoryTree.Name = stGroupInfo.wCategoryID.ToString();
						CategoryTree.ImageIndex = 0;	// The default status
						CategoryTree.SelectedImageIndex = 0;
						CapTreeView.Nodes.Add( CategoryTree );
					}
					else
					{
						CapTreeView = new TreeNode();
						CapTreeView.Text = stGroupInfo.strCategoryLabel;
						CapTreeView.Name = stGroupInfo.wGroupID.ToString();
						CapTreeView.ImageIndex = stGroupInfo.iIconImageIndex;
						CapTreeView.SelectedImageIndex = stGroupInfo.iIconImageIndex;	// The default status
						CapGroupID = stGroupInfo.wGroupID;
						TreeView_Parameter.Nodes.Add( CapTreeView );
					}
				}
			}
			
			// If every group was filtered out, the tree stays empty and nothing is selected.
			TreeNode	DefNode = (TreeView_Parameter.Nodes.Count > 0) ? TreeView_Parameter.Nodes[0] : null;
			if (DefNode == null)
			{
				return;	// No node, abort processing
			}
			// AfterSelect is detached so that selecting the first node does not run
			// OnChangeParameterGroup. BeforeSelect stays attached and still resets the previous
			// active colours.
			TreeView_Parameter.AfterSelect -= ParameterTreeView_AfterSelect;
			TreeView_Parameter.SelectedNode = DefNode;
			TreeView_Parameter.AfterSelect += ParameterTreeView_AfterSelect;
			//-------------------------------------------------------
		}

		//Parameter TreeViewの左クリックイベントとスペース押下イベント
		public virtual void ParameterTreeView_BeforeSelect( Object sender, System.Windows.Forms.TreeViewCancelEventArgs e )
		{
			// Before the selection moves, the previously active category and group are painted
			// back to the default colours.
			ChangeCategoryColorSelectDefault(m_stActiveGroup.wCategoryID);
			ChangeGroupColorSelectDefault(m_stActiveGroup.wGroupID);
		}

		protected virtual void ChangeCategoryColorSelectDefault(ushort wCategoryID)
		{
			SetCategoryColorSelectPattern(wCategoryID, Group_ColorPattern.Default);
		}

		protected virtual void ChangeGroupColorSelectDefault(ushort wGroupID)
		{
			SetGroupColorSelectPattern(wGroupID, Group_ColorPattern.Default);
		}

		/// <summary>
		/// Every user selection change runs the full group switch.
		/// </summary>
		public virtual void ParameterTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			OnChangeParameterGroup();
		}
		
		protected virtual void ParameterTreeView_NodeMouseClick( Object sender, TreeNodeMouseClickEventArgs e )
		{
            // Clicking the node that is already selected raises no AfterSelect. This handler
            // re-runs the switch for that case when CommonFunction.IsVisibleEditorControl returns
            // false for the container and the hosted editor.
            if (e.Button == MouseButtons.Left && (e.Node == TreeView_Parameter.SelectedNode) 
                && !CommonFunction.IsVisibleEditorControl(FlexGrid_PosCtrl, m_BaseEditorCtrl))
            {
				OnChangeParameterGroup();
			}
		}

		protected virtual void ParameterTreeView_KeyDown( Object sender, KeyEventArgs e )
		{
			// Return and Space re-run the switch under the same condition as a left click on the
			// selected node.
			if ((Keys.Return == e.KeyCode ) || (Keys.Space == e.KeyCode ))
			{
                if (!CommonFunction.IsVisibleEditorControl(FlexGrid_PosCtrl, m_BaseEditorCtrl))
                {
                    OnChangeParameterGroup();
                }
			}
		}

		/// <summary>
		/// Hands back the same list instance, not a copy, so changes a caller makes affect
		/// m_stGroupArray.
		/// </summary>
		protected void GetGroupInfo(ref List<ST_PARAMETER_GROUP> stGroupList)
		{
			stGroupList = m_stGroupArray;
			return;
		}

		/// <summary>
		/// Builds the same two-level tree as UpdateParameterTree without the filter. It returns
		/// false when there are no groups.
		/// </summary>
		protected bool DisplayParameterGroup()
		{
			TreeNode		CapTreeView = new TreeNode();
			List<ST_PARAMETER_GROUP>		CapturePARAMETER_GROUP = new List<ST_PARAMETER_GROUP>();
			ushort			CapGroupID = 0xFFFF;
			
			//Get group info
			GetGroupInfo(ref CapturePARAMETER_GROUP);
			if( CapturePARAMETER_GROUP.Count == 0 )
			{
				return false;
			}
			
			//All of the items on the left side of the clear
			TreeView_Parameter.Nodes.Clear();

			m_SearchGroupIDMap.Clear();

			foreach( var stGroupInfo in CapturePARAMETER_GROUP )
			{
				//左側表示中に引き継ぎGroupIDと一緒の場合
				if( ( CapGroupID == stGroupInfo.wGroupID ) && ( 0xFFFF != CapGroupID ) )
				{	// Same as GroupID, Last update GroupID
					TreeNode	CategoryTree = new TreeNode( stGroupInfo.strCategoryLabel );
					CategoryTree.Name = stGroupInfo.wCategoryID.ToString();
					CategoryTree.ImageIndex = 0;	// The default status
					CategoryTree.SelectedImageIndex = 0;
					CapTreeView.Nodes.Add( CategoryTree );
				}
				else
				{
					CapTreeView = new TreeNode();
					CapTreeView.Text = stGroupInfo.strCategoryLabel;
					CapTreeView.Name = stGroupInfo.wGroupID.ToString();
					CapTreeView.ImageIndex = stGroupInfo.iIconImageIndex;
					CapTreeView.SelectedImageIndex = stGroupInfo.iIconImageIndex;	// The default status
					CapGroupID = stGroupInfo.wGroupID;
					TreeView_Parameter.Nodes.Add( CapTreeView );
				}
			}
			
			// The list is not empty here, so its first entry always created a top node and index 0
			// exists.
			TreeNode	DefNode = TreeView_Parameter.Nodes[0];
			if( DefNode == null )
			{
				return false;	// No node, abort processing
			}
			TreeView_Parameter.AfterSelect -= ParameterTreeView_AfterSelect;
			TreeView_Parameter.SelectedNode = DefNode;
			TreeView_Parameter.AfterSelect += ParameterTreeView_AfterSelect;
			//-------------------------------------------------------
			return true;
		}

		/// <summary>
		/// Returns the first entry whose category ID matches. If none matches, stGroupInfo is left
		/// as the caller passed it and false is returned.
		/// </summary>
		protected bool GetCategoryInfo(ushort wCategoryID, ref ST_PARAMETER_GROUP stGroupInfo)
		{
			bool bReturnValue = false;

			foreach( var GroupInfo in m_stGroupArray )
			{
				// PARMETER_GROUPが複数存在しない場合もあるため、存在しない場合もあると思っております。
				if( GroupInfo.wCategoryID == wCategoryID )
				{
					bReturnValue = true;
					stGroupInfo = GroupInfo;
					break;
				}
			}
			
			return bReturnValue;
		}

		/// <summary>
		/// wGroupID is written only when the category is found; callers such as SearchJump keep
		/// their initial 0 otherwise.
		/// </summary>
		protected bool GetGroupID(ushort wCategoryID, ref ushort wGroupID)
		{
			ST_PARAMETER_GROUP	stGroupInfo = new ST_PARAMETER_GROUP();
			bool					bReturnValue = false;
			
			bReturnValue = GetCategoryInfo(wCategoryID, ref stGroupInfo );
			
			if(bReturnValue)
			{
				wGroupID = stGroupInfo.wGroupID;
			}

			return bReturnValue;
		}

		/// <summary>
		/// The first entry of a group carries the top node's label, so this returns the group's own
		/// caption rather than a child's.
		/// </summary>
		protected bool GetGroupLabel(ushort wGroupID, ref string szGroupLabel)
		{
			bool	bReturnValue = false;
			
			foreach( var stPARAMETER_GROUP in m_stGroupArray )
			{
				if( stPARAMETER_GROUP.wGroupID == wGroupID )
				{
					bReturnValue = true;
					szGroupLabel = stPARAMETER_GROUP.strCategoryLabel;
					break;
				}
			}
			
			return bReturnValue;
		}
		
		/// <summary>
		/// Yields the stored jump row of the category; OnChangeParameterGroup treats a row of 0 as
		/// row 1.
		/// </summary>
		protected bool GetJumpInfo(ushort wCategoryID, ref uint dwJumpInfo)
		{
			ST_PARAMETER_GROUP	stGroupInfo = new ST_PARAMETER_GROUP();
			bool				bReturnValue = false;
			
			bReturnValue = GetCategoryInfo(wCategoryID, ref stGroupInfo );
			
			if(bReturnValue)
			{
				dwJumpInfo = stGroupInfo.dwJumpRow;
			}
			return bReturnValue ;
		}

		/// <summary>
		/// Compares only against the group ID of m_stActiveGroup; categories inside the same group
		/// count as the same group.
		/// </summary>
		protected bool CheckSameParameterGroup(ushort wGroupID)
		{
			bool	bReturnValue = false;

			if (wGroupID == m_stActiveGroup.wGroupID)
			{
				bReturnValue = true;
			}

			return bReturnValue;
		}

		/// <summary>
		/// Resolves the selected node to a group entry. The group is redisplayed only when it
		/// differs from the active one, and the cursor then moves to the category's jump row. If
		/// the selected node is a top node with children, the active entry advances to its first
		/// child.
		/// </summary>
		protected virtual void OnChangeParameterGroup()
		{
			// Filled from the tree selection. If no entry matches, the switch is abandoned with
			// the active group unchanged.
			ST_PARAMETER_GROUP				NextGroup = new ST_PARAMETER_GROUP();		// Control object of destination
			uint							JumpCol = 0;												// Structure member, the group to itself cursor
 
			//選択されたGroup情報の取得
			if( !GetSelectGroupInfo( ref NextGroup ) )
			{
				// No group entry matches the selected node's label and parent, so there is nothing
				// to switch to.
				return;
			}

			//Check same parameter group
			bool	bSameGroup = CheckSameParameterGroup(NextGroup.wGroupID);
            
			//退避
			ST_PARAMETER_GROUP stPrevParamGroup = new ST_PARAMETER_GROUP();
			// Saved so the switch can be rolled back when SwitchingCheckParameter refuses it.
			stPrevParamGroup = m_stActiveGroup;

			// The active group changes before SwitchingCheckParameter runs; that hook receives the
			// previous group ID as its argument.
			m_stActiveGroup = NextGroup;
			m_bJumpSelectGroup = false;

			// Selecting another category of the same group skips redisplay and only moves the
			// cursor.
			if (!bSameGroup)
			{
				//Update group , cursor
				if (!SwitchingCheckParameter(stPrevParamGroup.wGroupID))
				{
					// Rolling back restores m_stActiveGroup only; the tree selection and
					// m_bJumpSelectGroup are left as they are.
					m_stActiveGroup = stPrevParamGroup;
					return;
				}

				// Tells DisplayParameterData overrides that the same editor type stays and only
				// the position changes. Both flags are visible only during that call and are
				// cleared right after it.
				if (m_stActiveGroup.dwEditorType == stPrevParamGroup.dwEditorType)
				{
					//The display of the editor is the same type, but the position of the cursor change
					m_bPositionChageMode = true;
				}

				//Reset all condition 
				m_bResetAllCondition = true;

				//Display setting data
				bool bReturnValue = DisplayParameterData(NextGroup.wGroupID);

				m_bPositionChageMode = false;
				//Cancel reset setting data
				m_bResetAllCondition = false;
				// When displaying fails, the new group stays in m_stActiveGroup and the cursor is
				// not moved.
				if (!bReturnValue)
				{
					m_bJumpSelectGroup = true;
					return;
				}
			}

			//Jump cursor position of 
			if (GetJumpInfo(NextGroup.wCategoryID, ref JumpCol))
			{
				// A stored row of 0 and a stored row of 1 both jump to row 1.
				if (JumpCol == 0)
				{
					JumpCol = 1;
				}
                JumpCursor(1,JumpCol);
			}

			//Show child tree when the group are structured
			ushort wGroupIndex   = 0;
			ushort wCategoryIndex = 0;
			// A category index of 0xFFFF means the active category is the first entry of its
			// group, that is, a top-level node.
			GetGroupIndexInfo(m_stActiveGroup.wCategoryID, ref wGroupIndex, ref wCategoryIndex);
			// The lookup key is the group ID, because top nodes are named with it. Example: top
			// category 10 in group 3 has children, so the active entry becomes category 11. This
			// relies on the first child's category ID being the parent's plus 1.
			if( ( 0xFFFF == wCategoryIndex )
				&& ( 0 != TreeView_Parameter.Nodes[ wGroupIndex.ToString() ].Nodes.Count ) )	// It is jumped from the high-level group and the next layer tree is present
			{
				// Update to Group information of the first child
				GetCategoryInfo( (ushort)( m_stActiveGroup.wCategoryID + 1 ), ref m_stActiveGroup );
			}
			
			//Update tree view focus
			TreeView_Parameter.Focus();

			// Raised again once the switch has fully finished.
			m_bJumpSelectGroup = true;
			return;
		}

		//Parameter Tree Viewの選択されたGroup情報の取得
		protected bool GetSelectGroupInfo(ref ST_PARAMETER_GROUP stSelectGroup)
		{
			// Receives the group list itself through GetGroupInfo.
			List<ST_PARAMETER_GROUP>	CapStGroupIdn  = new List<ST_PARAMETER_GROUP>();
			
			string	szGroupName = "";
			int		ChildTreeIndex = 0;
			bool	bReturnValue = false;
			
			//Get group info
			GetGroupInfo(ref CapStGroupIdn);

			//Group name get
			szGroupName = TreeView_Parameter.SelectedNode.Text;

			//Get child tree index
			if(TreeView_Parameter.SelectedNode.Parent != null)
			{
				// A parent's Name holds its group ID, as written by the tree builders. Top-level
				// selections keep 0, which accepts any group.
				ChildTreeIndex = int.Parse(TreeView_Parameter.SelectedNode.Parent.Name);
			}

			//Change active group are the same info
			foreach( var stGroupInfo in CapStGroupIdn )
			{
				// Matches by label. For a child, the parent's group ID breaks ties, so two
				// children both labelled "Detail" under groups 4 and 5 resolve correctly. For a
				// top node, the first entry with that label wins.
				if(szGroupName == stGroupInfo.strCategoryLabel)
				{
					//Confirm category id
					if((ChildTreeIndex == stGroupInfo.wGroupID) || (ChildTreeIndex == 0)){
						bReturnValue= true;
						stSelectGroup = stGroupInfo;
						break;
					}
				}
			}
			return bReturnValue;
		}

		/// <summary>
		/// Returns the group ID of the category and its position among that group's children.
		/// Example: entries (g1,c1), (g1,c2), (g1,c3), (g2,c4) give c1 index 0xFFFF, c2 index 0, c3
		/// index 1, and c4 0xFFFF.
		/// </summary>
		protected bool GetGroupIndexInfo(ushort wCategoryID, ref ushort wGroupID, ref ushort wCategoryIndex)
		{
			bool	bReturnValue = false;
			ushort	wBeforeGropID = 0;
			short	wIndex = -1;
			
			foreach( var ParameterGroup in m_stGroupArray )
			{
				//Updating group ID
				if(ParameterGroup.wGroupID == wBeforeGropID)
				{
					wIndex++;
				}
				else
				{
					wIndex = -1;
					wBeforeGropID = ParameterGroup.wGroupID;
				}

				if( ParameterGroup.wCategoryID == wCategoryID )
				{
					bReturnValue = true;

					wGroupID = ParameterGroup.wGroupID;

					//Group tree is not used
					if(wIndex < 0)
					{
						wCategoryIndex = 0xFFFF;
						break;
					}
					wCategoryIndex = (ushort)wIndex;
					break;
				}
			}
			
			return bReturnValue;
		}
			
		/// <summary>
		/// Does nothing for group 0 or when no top node has that group ID. A top-level category
		/// colours the group node; any other category colours its child node under the group.
		/// </summary>
		protected void SetBackGroundColorForGroup(ushort wCategoryID, ushort wGroupID, Color wBackGroundColor)
		{
			ushort	wGetGroupID = 0;
			ushort	wGetCategoryIndex = 0;
			
			//不正動作取り出し
			if (wGroupID == 0 || !TreeView_Parameter.Nodes.ContainsKey(wGroupID.ToString()))
			{
				return;
			}

			if (!GetGroupIndexInfo(wCategoryID, ref wGetGroupID, ref wGetCategoryIndex))
			{
				return;
			}

			if (0xFFFF == wGetCategoryIndex)
			{
				TreeView_Parameter.Nodes[wGroupID.ToString()].BackColor = wBackGroundColor;
			}
			else
			{
				TreeView_Parameter.Nodes[wGroupID.ToString()].Nodes[wCategoryID.ToString()].BackColor = wBackGroundColor;
			}
		}

		/// <summary>
		/// Same routing as SetBackGroundColorForGroup, but it sets the text colour.
		/// </summary>
		protected void SetForeColorForGroup(ushort wCategoryID, ushort wGroupID, Color wForeColor)
		{
			ushort	wGetGroupID = 0;
			ushort	wGetCategoryIndex = 0;
			
			//Fuseiidou take out 
			if (wGroupID == 0 || !TreeView_Parameter.Nodes.ContainsKey(wGroupID.ToString()))
			{
				return;
			}

			if (!GetGroupIndexInfo(wCategoryID, ref wGetGroupID, ref wGetCategoryIndex))
			{
				return;
			}

			if (0xFFFF == wGetCategoryIndex)
			{
				TreeView_Parameter.Nodes[wGroupID.ToString()].ForeColor = wForeColor;
			}
			else
			{
				TreeView_Parameter.Nodes[wGroupID.ToString()].Nodes[wCategoryID.ToString()].ForeColor = wForeColor;
			}
		}

		/// <summary>
		/// Colours only top-level nodes, looked up by group ID. Group 0 and groups not in the tree
		/// are ignored, which covers the zeroed active group set at construction.
		/// </summary>
		protected void SetGroupColorSelectPattern(ushort wGroupID, Group_ColorPattern wSetPattern)
		{
			//不正動作取り出し
			if (wGroupID == 0 || !TreeView_Parameter.Nodes.ContainsKey(wGroupID.ToString()))
			{
				return;
			}

			switch (wSetPattern)
			{
				case Group_ColorPattern.Default:
				{
						TreeView_Parameter.Nodes[wGroupID.ToString()].BackColor = ColorDefine.TreeView_BackColor_Default;
						TreeView_Parameter.Nodes[wGroupID.ToString()].ForeColor = ColorDefine.ForeColor_Black;
						break;
				}
				case Group_ColorPattern.Error:
				{
						TreeView_Parameter.Nodes[wGroupID.ToString()].BackColor = ColorDefine.TreeView_BackColor_Error;
						TreeView_Parameter.Nodes[wGroupID.ToString()].ForeColor = ColorDefine.ForeColor_Error;
						break;
				}
				case Group_ColorPattern.Select:
				{
						TreeView_Parameter.Nodes[wGroupID.ToString()].BackColor = ColorDefine.TreeView_BackColor_Select;
						TreeView_Parameter.Nodes[wGroupID.ToString()].ForeColor = ColorDefine.ForeColor_Black;
						break;
				}
				default:
					break;
			}
		}

		/// <summary>
		/// A top-level category is routed to SetGroupColorSelectPattern. A child category is
		/// coloured only if both its group node and its category-named child exist.
		/// </summary>
		protected void SetCategoryColorSelectPattern(ushort wCategoryID, Group_ColorPattern wSetPattern)
		{
			ushort	wGetGroupID = 0;
			ushort	wGetCategoryIndex = 0;
			
			//Take out the index of tree
			if (!GetGroupIndexInfo(wCategoryID, ref wGetGroupID, ref wGetCategoryIndex))
			{
				return;
			}

			//Color setting 
			if (0xFFFF == wGetCategoryIndex)
			{
				SetGroupColorSelectPattern(wGetGroupID, wSetPattern);
			}
			else
			{
				//Set color pattern for category tree
				if (!TreeView_Parameter.Nodes.ContainsKey(wGetGroupID.ToString()) || !TreeView_Parameter.Nodes[wGetGroupID.ToString()].Nodes.ContainsKey(wCategoryID.ToString()))
				{
					return;
				}
				switch( wSetPattern )
				{
					case Group_ColorPattern.Default:
					{
							TreeView_Parameter.Nodes[wGetGroupID.ToString()].Nodes[wCategoryID.ToString()].BackColor = ColorDefine.TreeView_BackColor_Default;
							TreeView_Parameter.Nodes[wGetGroupID.ToString()].Nodes[wCategoryID.ToString()].ForeColor = ColorDefine.ForeColor_Black;
							break;
					}
					case Group_ColorPattern.Error:
					{
							TreeView_Parameter.Nodes[wGetGroupID.ToString()].Nodes[wCategoryID.ToString()].BackColor = ColorDefine.TreeView_BackColor_Error;
							TreeView_Parameter.Nodes[wGetGroupID.ToString()].Nodes[wCategoryID.ToString()].ForeColor = ColorDefine.ForeColor_Error;
							break;
					}
					case Group_ColorPattern.Select:
					{
							TreeView_Parameter.Nodes[wGetGroupID.ToString()].Nodes[wCategoryID.ToString()].BackColor = ColorDefine.TreeView_BackColor_Select;
							TreeView_Parameter.Nodes[wGetGroupID.ToString()].Nodes[wCategoryID.ToString()].ForeColor = ColorDefine.ForeColor_Black;
							break;
					}
					default:
						break;
				}
			}
		}

		//Tree Viewの状態を取る
		public void GetActiveTreeNode(ref int iGroupIndex, ref int iCategoryIndex)
		{
			// With no selection, both refs keep the values the caller passed in.
			if (TreeView_Parameter.SelectedNode == null)
			{
				return;
			}

			//Group node are selected
			if (TreeView_Parameter.SelectedNode.Level == 0)
			{
				// Reports tree positions, not IDs. A top node with children sets the category
				// index to 0xFFFF; a childless top node leaves it unchanged.
				iGroupIndex = TreeView_Parameter.SelectedNode.Index;
				if (TreeView_Parameter.SelectedNode.Nodes.Count != 0)
				{
					iCategoryIndex = 0xFFFF;
				}
			}
			else
			{
                //Category tree
				iGroupIndex = TreeView_Parameter.SelectedNode.Parent.Index;
				iCategoryIndex = TreeView_Parameter.SelectedNode.Index;
			}
		}

		//Tree Viewの選択状態を変えるイベント
		protected void ChangeTreeSelection(ushort wCategoryID)
		{
			ST_PARAMETER_GROUP			TmpGroupInfo = new ST_PARAMETER_GROUP();
			TreeNode					DestTree;
			
			//Get category info from source category id
			if (!GetCategoryInfo(wCategoryID, ref TmpGroupInfo))
			{
				return;
			}

			//Get tree node
			int iSameCount = 1;
			// A count of 1 picks the first leaf with this label. SearchTreeNode matches only nodes
			// without children, so a top node that has children can never be the target.
			DestTree = SearchTreeNode(TreeView_Parameter.Nodes, TmpGroupInfo.strCategoryLabel, ref iSameCount);
			if (DestTree == null)
			{
				return;
			}

			//Confirm node are some as selected node
			if (DestTree == TreeView_Parameter.SelectedNode)
			{
				// Reselecting the current node would change nothing, so it returns before touching
				// the selection or the active group.
				return;
			}

			// AfterSelect is detached so the tree follows the editor without starting a full group
			// switch; only the active group record is updated afterwards.
			TreeView_Parameter.AfterSelect -= ParameterTreeView_AfterSelect;
			TreeView_Parameter.SelectedNode = DestTree;	// Must be after processing ParameterTreeView_AfterSelect side called per node selection process
			TreeView_Parameter.AfterSelect += ParameterTreeView_AfterSelect;

			//Update activie group info
			m_stActiveGroup = TmpGroupInfo;
			return;
		}

		//-------------------------------------------------------
		//ガイダンス用ビューの文章更新
		protected void UpdateGuidance(string strGuidance)
		{
			//Update
			GuidanceView.Text = strGuidance;
			// Puts the caret at the start of the new guidance text; Update repaints the text box
			// immediately.
			GuidanceView.SelectionStart = 0;
			GuidanceView.Update();
		}

        /// <summary>
        /// Rebuilds the link label from the links whose conditions hold for the hosted editor,
        /// separating them with one space. Example: "Alpha" then "Beta" gives the text "Alpha Beta"
        /// with links (0,5) and (6,4). The link panel is shown only when at least one link was
        /// added.
        /// </summary>
        protected void UpdateLinkConnection(ParamEventArgs Arg)
        {
            bool bGuidanceInfo = m_GuidanceController.GetGuidanceInfo(Arg);
            linkLabelConnection.Links.Clear();
            linkLabelConnection.Text = "";
            if (bGuidanceInfo)
            {
                // Without an IBaseEditorControl it returns with the label already cleared and the
                // panel's collapsed state unchanged.
                if (!(m_BaseEditorCtrl is IBaseEditorControl))
                {
                    return;
                }
                var ctrl = m_BaseEditorCtrl as IBaseEditorControl;
				
                string strPartsLinkText = "";
                int iLinkStart = 0;
                int iLinkEnd = 0;
                foreach (var link in m_GuidanceController.CurrentGuidanceLinks)
                {
                    if (link.CheckConditions(ctrl))
                    {
                        strPartsLinkText = StringResource.Instance.GetString(link.LinkText);

                        if(string.IsNullOrEmpty(linkLabelConnection.Text))
                        {
                            iLinkEnd = strPartsLinkText.Length;
                        }
                        else
                        {
                            // The start of each later link skips the separating space added in
                            // front of its text.
                            iLinkStart = linkLabelConnection.Text.Length +1; //0 origin for arrays
                            iLinkEnd = strPartsLinkText.Length;
                            strPartsLinkText = " " + strPartsLinkText;
                        }
                        linkLabelConnection.Text += strPartsLinkText;
                        linkLabelConnection.Links.Add(iLinkStart, iLinkEnd, link);
                    }
                }

                if (!string.IsNullOrEmpty(linkLabelConnection.Text))
                {
                   splitContainer6.Panel2Collapsed = false;

                }
                else
                {
                    splitContainer6.Panel2Collapsed = true;
                }
            }
            else
            {
                // No guidance info collapses the link panel.
                splitContainer6.Panel2Collapsed = true;
                linkLabelConnection.Text = "";
            }
            linkLabelConnection.Update();
        }
		//-------------------------------------------------------
		//Update apply button
		protected void UpdateData()
		{
			// The valid / invalid.
			if (((IBaseEditorControl)m_BaseEditorCtrl).IsModified())
			{
				// Apply is enabled exactly when the hosted editor reports unsaved edits. The tree
				// icons are refreshed in the same call.
				OKButton.Enabled = true;
			}
			else
			{
				OKButton.Enabled = false;
			}

			//Update left view item
			UpdateParameterTreeStatus();
		}

		/// <summary>
		/// Hook raised through the Reinitialize event; the base version does nothing.
		/// </summary>
		protected virtual void Reinitialize()
		{
			//none
		}

		/// <summary>
		/// Hook raised through the ItemChanged event; the base version does nothing.
		/// </summary>
		protected virtual void ItemChanged(ItemChangeEventArgs ItemChangeArgs)
		{
			//none
		}

		//Update app name of project window
		protected virtual void UpdateNavigationTreeStatus()
		{
			// Reuses the application notification event that OnOKButton raises after applying.
			NotifyApplicationEventHandler(this, new EventArgs());
		}

        //Update unit config info of 
        protected virtual void ConfirmUnitConfigEditor(ApplyEventArgs Args)
        {
            // Passes the editor's apply arguments to the same subscribers that OnOKButton
            // consults.
            NotifyOnOKButtonEventHandler(this, Args);
        }
        /// <summary>
        /// Lets a derived class rewrite the first editor description before the editor object is
        /// created from it.
        /// </summary>
        protected virtual void ChangeToPrintBaseEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
        {
            //none
        }

		//Update editor control
		protected virtual bool PreparePartsEditors(UInt64 llDataElementID)
		{
            // Any failure before the editor object exists returns false without registering events
            // or touching the container.
            ParameterDataAccessor ParamAccessor = new ParameterDataAccessor();

            if (!ParamAccessor.ConnectParameterData(llDataElementID))
            {
                return false;
            }

            List<ST_PARTSEDITOR_INFO> l_PartsInfoList = new List<ST_PARTSEDITOR_INFO>();
            if (!ParamAccessor.GetPartsEditorInfo(ref l_PartsInfoList))
            {
                return false;
            }
            if (l_PartsInfoList.Count == 0)
            {
                return false;
            }

            // Only the first description is used. After the hook the possibly changed entry is
            // stored back into the list, and the editor is created from it.
            ST_PARTSEDITOR_INFO PartsInfo = l_PartsInfoList[0];
			ChangeToPrintBaseEditorClassName(ref PartsInfo);
			l_PartsInfoList[0] = PartsInfo;

            m_BaseEditorCtrl = CommonFunction.CreatePartsEditorObject(l_PartsInfoList[0], m_EventTransferInstance);
            
            if (m_BaseEditorCtrl != null)
            {
                // The editor is placed inside FlexGrid_PosCtrl and given focus as the active
                // control.
                FlexGrid_PosCtrl.Controls.Add((Control)m_BaseEditorCtrl);
                m_BaseEditorCtrl.Visible = true;
                this.ActiveControl = m_BaseEditorCtrl;
            }
            else
            {
                return false;
            }

            //新クラス
            m_EventTransferInstance.AddEventLibrary(llDataElementID);

            // Callbacks are keyed by data element ID; the hosted editor reaches this control by
            // raising these EventType values.
            m_EventTransferInstance.AddNotifyBeforeNode(llDataElementID);
            m_EventTransferInstance.AddNotifyNode(llDataElementID);
            m_EventTransferInstance.AddMenuHandler(llDataElementID);

            // UpdateData, UpdateGuidance, ChangeTreeSelection and the undo methods are all entered
            // from the hosted editor through these registrations.
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateData, new EventFuncVoid(UpdateData));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateGuidance, new EventFuncString(UpdateGuidance));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ChgTreeSelection, new EventFuncUInt16(ChangeTreeSelection));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.Reinitialize, new EventFuncVoid(Reinitialize));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ItemChanged, new EventFuncItemChangeArgs(ItemChanged));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateTreeStatus, new EventFuncVoid(UpdateParameterTreeStatus)); 
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ShowContextMenu, new EventFuncPoint(ShowContextMenu)); 
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.RegistOperationData, new EventFuncOPData(RegistOperationData));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ClearOperationData, new EventFuncVoid(ClearOperationData));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.AddCooperateNodeOperationData, new EventFuncCooperateOPArgs(AddCooperationNodeOperationData));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateParameterTree, new EventFuncUInt32List(UpdateParameterTree));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ActiveParameter, new EventFuncParamArgs(ActiveParameter));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateNavigationTreeStatus, new EventFuncVoid(UpdateNavigationTreeStatus));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.ConfirmUnitConfigEditor, new EventFuncParamApplyEventArgs(ConfirmUnitConfigEditor));
            m_EventTransferInstance.SetEvent(llDataElementID, EventType.UpdateLinkConnection, new EventFuncParamArgs(UpdateLinkConnection));

            ((IBaseEditorControl)m_BaseEditorCtrl).InitializeControl(llDataElementID);
            return true;
		}

		//Recursive search of tree item that match the parameters specified name
		private TreeNode SearchTreeNode(TreeNodeCollection TreeCollection, string szSearchName, ref int iSameCount)
		{
			// Matches only leaf nodes, depth first, by exact text. iSameCount n selects the nth
			// match and is decremented at each earlier match. Example: leaves "X" under A and
			// under B with a count of 2 returns the one under B, because the first match lowers
			// the count to 1.
			TreeNode Child;
			foreach (TreeNode TNode in TreeCollection)
			{
				if (TNode.Nodes != null)
				{
					if (TNode.Nodes.Count == 0)
					{
						if (TNode.Text.Equals(szSearchName))
						{
                            if (iSameCount == 1)
                            {
                                return TNode;
                            }
                            iSameCount = iSameCount - 1;
						}
					}
					else
					{
						Child = SearchTreeNode(TNode.Nodes, szSearchName, ref iSameCount);
						if (Child != null)
						{
                            if (iSameCount == 1)
                            {
                                return Child;
                            }
                            iSameCount = iSameCount - 1;
						}
					}
				}
			}
			
			return null;
		}

		//---プログラムで生成するアイコン作成---
		private void CreateIconImageList()
		{
			//---オリジナルはイメージリストから取得する---
			Bitmap ChangedIcon = new Bitmap(ParameterTree_ImageList.Images[1]);
			// Images 1 and 2 of the list are the changed and error marks. They are copied and made
			// transparent before being drawn onto every icon.
			Bitmap ErrorIcon = new Bitmap(ParameterTree_ImageList.Images[2]);
            
			//---透過表示---
			ChangedIcon.MakeTransparent(ColorDefine.Icon_TransparentColor);
			ErrorIcon.MakeTransparent(ColorDefine.Icon_TransparentColor);
            
            //---オリジナルの幅、高さはイメージ数で取得する---
			int OldImages = ParameterTree_ImageList.Images.Count;
            // Each copy is drawn with its overlay at (2,2) and appended, so the list grows from N
            // to 3N images.
            Bitmap BaseIcon = null;

  			//---「更新」のアイコン作成---
			for (int Index = 0; Index < OldImages; Index++)
			{
				// Reads only indexes below the original count, so appended copies are never
				// overlaid again.
				BaseIcon = new Bitmap(ParameterTree_ImageList.Images[Index]);
				//---新しいImageに貼り付ける---
			    Graphics	g = Graphics.FromImage(BaseIcon);
				g.DrawImage(ChangedIcon, 2, 2, ChangedIcon.Width, ChangedIcon.Height);

				//---新しいものにAdd---
				ParameterTree_ImageList.Images.AddStrip(BaseIcon);

				g.Dispose();
				BaseIcon.Dispose();
			}

			//---「Error」のアイコン作成---
            for (int Index = 0; Index < OldImages; Index++)
			{
                // The second pass also reads only original images, producing plain icons with the
                // error mark.
                BaseIcon = new Bitmap(ParameterTree_ImageList.Images[Index]);
				//---新しいImageに貼り付ける---
			    Graphics	g = Graphics.FromImage(BaseIcon);
				g.DrawImage(ErrorIcon, 2, 2, ErrorIcon.Width, ErrorIcon.Height);

				//---新しいものにAdd---
				ParameterTree_ImageList.Images.AddStrip(BaseIcon);

				g.Dispose();
				BaseIcon.Dispose();
			}

			//---ImageList内のイメージインデックス作成---
			m_iChangedIconOffset = OldImages;
			// Example: N original images give changed copies at N to 2N-1 and error copies at 2N
			// to 3N-1. Base icon i becomes i+N when changed and i+2N on error.
			m_iErrorIconOffset = OldImages*2;

			ChangedIcon.Dispose();
			ErrorIcon.Dispose();
		}

		//Update item Status on navigate of parameter tree
		protected void UpdateParameterTreeStatus()
		{
			ushort GroupID = 0xFFFF;	// Can not exist as group ID
			TreeNode TreeNodeChild;		// Work
			// Counts how often each label has occurred so far. The nth entry with a duplicate
			// label resolves, through SearchTreeNode, to the nth leaf with that label.
			Dictionary<string, int> dic = new Dictionary<string, int>();
			//status of only the top of the tree , the same tree at the same level


			foreach (var stParamGroup in m_stGroupArray)
			{
				// The first entry of each group is a top node and is skipped here; the passes
				// below set its icon.
				if (GroupID != stParamGroup.wGroupID)
				{	// group only
					GroupID = stParamGroup.wGroupID;

				}
				else
				{	// second or later
					int same = 1;
					if (!dic.ContainsKey(stParamGroup.strCategoryLabel))
					{
						dic.Add(stParamGroup.strCategoryLabel, 1);
					}
					else
					{
						dic[stParamGroup.strCategoryLabel] ++;
						same = dic[stParamGroup.strCategoryLabel];
					}
					TreeNodeChild = SearchTreeNode(TreeView_Parameter.Nodes, stParamGroup.strCategoryLabel, ref same);
					if (TreeNodeChild != null)
					{

						// A match at level 0 is a childless top node, which the passes below
						// handle.
						if (TreeNodeChild.Level != 0)
						{	//Only the child nodes are updated here
							// Status 0, 1 and 2 select the base, changed or error icon, and the
							// Tag records the status for CheckNodeStatus. Any other value falls
							// back to image 0 and Tag 0.
							switch (CheckCategoryStatus(stParamGroup.wCategoryID))
							{
								case 0:	// default
								{
										TreeNodeChild.ImageIndex = TreeNodeChild.SelectedImageIndex = stParamGroup.iIconImageIndex;
										TreeNodeChild.Tag = 0;
										break;
								}
								case 1:	// change
								{
										TreeNodeChild.ImageIndex = TreeNodeChild.SelectedImageIndex = stParamGroup.iIconImageIndex + m_iChangedIconOffset;
										TreeNodeChild.Tag = 1;
										break;
								}
								case 2:	// error
								{
										TreeNodeChild.ImageIndex = TreeNodeChild.SelectedImageIndex = stParamGroup.iIconImageIndex + m_iErrorIconOffset;
										TreeNodeChild.Tag = 2;
										break;
								}
								default:	// Unintended behavior
								{
										TreeNodeChild.ImageIndex = TreeNodeChild.SelectedImageIndex = 0;
										TreeNodeChild.Tag = 0;
										break;
								}
							}
						}
					}
				}
			}

			//Top node has been moved upwards in its entirety from a lower
			foreach (TreeNode TreeNode1Layer in TreeView_Parameter.Nodes)
			{
				// Three passes run in the order default, changed, error, so a later match
				// overwrites an earlier one. Example: children tagged 0 and 1 give the changed
				// icon. A childless top node uses its own category status.
				if (CheckNodeStatus(TreeNode1Layer.Nodes, 0))
				{
					var GroupList = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group)
					{
						return TreeNode1Layer.Text == Group.strCategoryLabel;
					});

					// The icon comes from the first group entry whose label equals the node text.
					TreeNode1Layer.ImageIndex = TreeNode1Layer.SelectedImageIndex = GroupList.iIconImageIndex;
					continue;
				}

				//No child node is always default category
				if (TreeNode1Layer.Nodes.Count == 0
                    && 0 == CheckCategoryStatus(m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group) { return TreeNode1Layer.Text == Group.strCategoryLabel; }).wCategoryID ))
				{
					var GroupList = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group)
					{
						return TreeNode1Layer.Text == Group.strCategoryLabel;
					});

					TreeNode1Layer.ImageIndex = TreeNode1Layer.SelectedImageIndex = GroupList.iIconImageIndex;
				}
			}

			foreach (TreeNode TreeNode1Layer in TreeView_Parameter.Nodes)
			{
				if (CheckNodeStatus(TreeNode1Layer.Nodes, 1))
				{
					var GroupList = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group)
					{
						return TreeNode1Layer.Text == Group.strCategoryLabel;
					});

					TreeNode1Layer.ImageIndex = TreeNode1Layer.SelectedImageIndex = GroupList.iIconImageIndex + m_iChangedIconOffset;
					continue;
				}

				//No child node is always default category
				if (TreeNode1Layer.Nodes.Count == 0
                    && 1 == CheckCategoryStatus(m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group) { return TreeNode1Layer.Text == Group.strCategoryLabel; }).wCategoryID))
				{
					var GroupList = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group)
					{
						return TreeNode1Layer.Text == Group.strCategoryLabel;
					});

					TreeNode1Layer.ImageIndex = TreeNode1Layer.SelectedImageIndex = GroupList.iIconImageIndex + m_iChangedIconOffset;
				}
			}

			foreach (TreeNode TreeNode1Layer in TreeView_Parameter.Nodes)
			{
				if (CheckNodeStatus(TreeNode1Layer.Nodes, 2))
				{
					var GroupList = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group)
					{
						return TreeNode1Layer.Text == Group.strCategoryLabel;
					});

					TreeNode1Layer.ImageIndex = TreeNode1Layer.SelectedImageIndex = GroupList.iIconImageIndex + m_iErrorIconOffset;
					continue;
				}

				//No child node is always default category
				if (TreeNode1Layer.Nodes.Count == 0
                    && 2 == CheckCategoryStatus(m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group) { return TreeNode1Layer.Text == Group.strCategoryLabel; }).wCategoryID))
				{
					var GroupList = m_stGroupArray.Find(delegate(ST_PARAMETER_GROUP Group)
					{
						return TreeNode1Layer.Text == Group.strCategoryLabel;
					});

					TreeNode1Layer.ImageIndex = TreeNode1Layer.SelectedImageIndex = GroupList.iIconImageIndex + m_iErrorIconOffset;
				}
			}
		}	
		//Confirm tree item have specified status
		private bool CheckNodeStatus(TreeNodeCollection TreeCollection, int iStatusType)
		{
            // Depth first: returns true as soon as any node in the collection or below it carries
            // the given status in its Tag.
            foreach (TreeNode TNode in TreeCollection)
            {
                if (TNode.Tag.Equals(iStatusType))
                {
                    return true;
                }
                else if (TNode.Nodes != null)
                {
                    if (CheckNodeStatus(TNode.Nodes, iStatusType))
                    {
                        return true;
                    }
                }
            }

			return false;
		}

		//Confirm category status
		protected virtual ushort CheckCategoryStatus(ushort wCategoryID)
		{
			// The result is compared with 0, 1 and 2 by UpdateParameterTreeStatus; the hosted
			// editor computes it.
			return ((IBaseEditorControl)m_BaseEditorCtrl).CheckCategoryStatus(wCategoryID);
		}

		//Show context menu
		public void ShowContextMenu(Point MousePoint)
		{
			// Passes the editor's mouse point on to subscribers; this control draws no menu
			// itself.
			ContextMenuEventArgs args = new ContextMenuEventArgs();
			args.Point = MousePoint;
			ShowContextMenuEventHandler(this, args);
		}

		public string GetDataName()
		{
            // Subscribers fill args.String; with none subscribed, the field's default value is
            // returned.
            ParamEventArgs args = new ParamEventArgs();
            GetDataNameEventHandler(this, args);
            return args.String;
		}

		public void RegistOperationData(OperationData OperationData)
		{
			// Called by the hosted editor through the RegistOperationData event after each edit.
			m_UndoInfoCtrl.AddOperationData(OperationData);
		}

		public void ClearOperationData()
		{
			// Empties both undo and redo history.
			m_UndoInfoCtrl.ClearAllData();
		}

		public void AddCooperationNodeOperationData(CooperateOperationArgs eventArgs)
		{
			// Only items that are ParameterItemInfoLink get cooperating undo data; unknown node
			// IDs and other item kinds are ignored.
			var ctrl = m_BaseEditorCtrl as IBaseEditorControl;
            ParameterItemInfo itemInfo = null;
            if (!GetItemInfo_NodeID(eventArgs.LinkNodeID, out itemInfo))
            {
                return;
            }
			if (!(itemInfo is ParameterItemInfoLink))
			{
				return;
			}

			m_UndoInfoCtrl.StockCooperateNodeOperationData(ctrl, itemInfo as ParameterItemInfoLink, eventArgs.PartsEditorOperation);
		}

		//--------------------------------------------------
		//ハード系パラメータ切り替え時の情報確定チェック
		//--------------------------------------------------
		protected virtual bool SwitchingCheckParameter(ushort wGroupID)
		{
			// The base version allows every switch; an override returning false keeps the current
			// group.
			return true;
		}

		private bool OtherControl_EditOperation(EditOperationType opeType)
		{
			// The search box is checked before the guidance view; if neither has focus, the caller
			// forwards the command to the hosted editor.
			if (Edit_SearchSetting.Focused)
			{
				EditOperation(opeType, Edit_SearchSetting);
				return true;
			}
			if (GuidanceView.Focused)
			{
				EditOperation(opeType, GuidanceView);
				return true;
			}

			return false;
		}

		private void EditOperation(EditOperationType opeType, System.Windows.Forms.TextBox targetTextCtrl)
		{
			if(EditOperationType.Copy == opeType)
			{
				try
				{
					// A clipboard failure is reported only through Debug.Assert, which does
					// nothing in release builds, so the copy then silently fails.
					Clipboard.SetDataObject(targetTextCtrl.SelectedText);
				}
				catch (ExternalException externalException)
				{
					//Show exception message
					System.Diagnostics.Debug.Assert(false, externalException.Message);
				}
			}

			if (EditOperationType.Cut == opeType)
			{
				try
				{
					Clipboard.SetDataObject(targetTextCtrl.SelectedText);
				}
				catch (ExternalException externalException)
				{
					//Show exception message
					System.Diagnostics.Debug.Assert(false, externalException.Message);
				}

				// The selection is removed only from editable boxes; in the read-only guidance
				// view a cut acts as a copy.
				if (!targetTextCtrl.ReadOnly)
				{
					targetTextCtrl.SelectedText = "";
				}
			}

			if (EditOperationType.Paste == opeType)
			{
				string strClipboardText = null;

				try
				{
					strClipboardText = Clipboard.GetText();
				}
				catch (ExternalException externalException)
				{
					//Show exception message
					System.Diagnostics.Debug.Assert(false, externalException.Message);
				}

				// An empty clipboard, or one that could not be read, leaves the text box
				// unchanged.
				if (string.IsNullOrEmpty(strClipboardText))
				{
					return;
				}
                
				if (!targetTextCtrl.ReadOnly)
				{
					int iSelectStart = targetTextCtrl.SelectionStart;
					//更新
					string szText;
					// Replaces the selection by hand. Example: "abcdef" with selection start 2 and
					// length 2 and clipboard "XY" becomes "abXYef", with the caret at 4.
					szText = targetTextCtrl.Text.Substring(0, iSelectStart);
					szText += strClipboardText;
					szText += targetTextCtrl.Text.Substring(iSelectStart + targetTextCtrl.SelectionLength);

					targetTextCtrl.Text = szText;
					targetTextCtrl.SelectionStart = iSelectStart + strClipboardText.Length;
					targetTextCtrl.SelectionLength = 0;
				}
			}
		}

        private void UpdateWindow(ParamEventArgs args)
        {
            // Each child of the container gets the refresh, as IBaseEditorControl if it implements
            // that, otherwise as IPartsEditorControl.
            foreach (Control ctrl in FlexGrid_PosCtrl.Controls)
            {
                var peCtrl = ctrl as IBaseEditorControl;
                if (peCtrl != null)
                {
                    peCtrl.UpdateWindow(args);
                }
                else
                {
                    var pePartsCtrl = ctrl as IPartsEditorControl;
                    if (pePartsCtrl != null)
                    {
                        pePartsCtrl.UpdateWindow(args);
                    }
                }
            }
        }

        //Element subscribing event
        public bool UpdateWindow_ColorFont(Mileria.GXW3.Entity.Managed.Framework.IElement e, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            // Sends a refresh with iParam1 set to 1 to the hosted editors and always reports true
            // to the element signal.
            ParamEventArgs Args = new ParamEventArgs();
            Args.iParam1 = 1;
            UpdateWindow(Args);
            return true;
        }
		//-------------------------------------------------------
		//Search button edit setting control
		private void Edit_SearchSetting_GotFocus(object sender, EventArgs e)
		{
			// Grey text marks the placeholder prompt. The first focus clears it and switches to
			// normal text colour; any other focus just selects the text.
			TextBox SearchTextBox	= (TextBox)sender;
			
			if (Edit_SearchSetting.ForeColor == SystemColors.GrayText)
			{
				SearchTextBox.ResetText();
				Edit_SearchSetting.ForeColor = SystemColors.WindowText;
			}
			
			SearchTextBox.SelectAll();
		}
		
		//-------------------------------------------------------
		//Search button
		private void button_SearchStart_Click(object sender, EventArgs e)
		{
			string szSearchSetting = Edit_SearchSetting.Text;

			// Blank input, or text still shown in grey as the placeholder, starts no search.
			if (string.IsNullOrEmpty(szSearchSetting) || (Edit_SearchSetting.ForeColor == SystemColors.GrayText))
			{
				return;
			}

			ClearSearchResult();

			//Execute search
			Search(szSearchSetting);

			// Results are shown by switching to the search tab even when nothing matched.
			TabControl_List.SelectedTab = TabPage_Search;
		}

		protected void ClearSearchResult()
		{
			// The list and m_SearchInfo are cleared together because list indexes are the
			// dictionary keys.
			ListBox_Search.Items.Clear();
			m_SearchInfo.Clear();
		}

		private void Edit_SearchSetting_KeyDown(object sender, KeyEventArgs e)
		{
			//enter key press
			if (e.KeyCode == Keys.Return)
			{
				// Enter in the search box triggers the same path as clicking the search button.
				button_SearchStart.PerformClick();
			}
		}

		protected virtual void Search(string txt)
		{
			//Check parts editor
			var ctrl = m_BaseEditorCtrl as IBaseEditorControl;
			// Without an IBaseEditorControl there is nothing to search.
			if (!(m_BaseEditorCtrl is IBaseEditorControl))
			{
				return;
			}

			//If empty, create
			if (m_SearchGroupIDMap.Count == 0)
			{
				// The category map is rebuilt lazily, because each tree rebuild empties it.
				CreateSearchGroupIDMap();
			}

			//Search initialize
			List<ParameterItemInfo> ItemList;
			// An item qualifies only when its category maps to its own group, that is, when the
			// category is a visible leaf. A name match is listed by name; otherwise a description
			// match is listed by description.
			if (ctrl.GetParameterInfo(out ItemList))
			{
				foreach (var CurItem in ItemList)
				{
					//Check current group
					if (m_SearchGroupIDMap.ContainsKey(CurItem.CategoryID)
						&& CurItem.GroupID == m_SearchGroupIDMap[CurItem.CategoryID])
					{
						//Search target
						if (0 <= CurItem.ItemName.IndexOf(txt))
						{
							// The list index returned by Add becomes the key, so SearchJump can
							// find the item from the selected row.
							int n = ListBox_Search.Items.Add(CurItem.ItemName);
							m_SearchInfo.Add(n, CurItem);
						}
						else if (0 <= CurItem.Description.IndexOf(txt))
						{
							int n = ListBox_Search.Items.Add(CurItem.Description);
							m_SearchInfo.Add(n, CurItem);
						}
					}
				}
				//広がるように一度クリアしてからセットする
				ListBox_Search.HorizontalScrollbar = false;
				ListBox_Search.HorizontalScrollbar = true;
			}
		}

		protected virtual void SearchJump(int idx)
		{
			// idx is a list index recorded by Search; it resolves only after a search has filled
			// m_SearchInfo.
			ParameterItemInfo item = (ParameterItemInfo)m_SearchInfo[idx];

			//Update group, cursor
			ushort wGroupID = 0;
			// For a category not in the group list, wGroupID stays 0.
			GetGroupID(item.CategoryID, ref wGroupID);
			// The group is redisplayed only when it differs from the active one. m_stActiveGroup
			// is updated later by ChangeTreeSelection rather than here.
			if (!CheckSameParameterGroup(wGroupID))
			{
				//Update group
				if (!SwitchingCheckParameter(m_stActiveGroup.wGroupID))
				{
					return;
				}
				if (!DisplayParameterData(wGroupID))
				{
					return;
				}
			}

			//Update the cursor
			JumpCursor(1, item.ItemID);

			//Update tree select
			ChangeTreeSelection(item.CategoryID);

		}

        private void ListBox_Search_DoubleClick(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no row is selected, so a double click on empty space does
            // nothing.
            ListBox Sender = (ListBox)sender;

            //Any item of list view was double clicked
            if (Sender.SelectedIndex >= 0)
            {
                SearchJump(Sender.SelectedIndex);
            }
        }

        private void ListBox_Search_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter jumps the same way a double click does.
            ListBox Sender = (ListBox)sender;

			// Enter key was pressed
			if (Keys.Return == e.KeyCode
				&& Sender.SelectedIndex >= 0)
			{
				SearchJump(Sender.SelectedIndex);
			}
		}

		//Check control have data
		protected bool IsExistDispItem(ushort wGroupID)
		{
			//Variable
			ushort			SearchGroupID = 0xFFFF;
			// Holds a group's first entry until the next entry shows whether it was a childless
			// top node, which is a leaf, or a parent.
			ST_PARAMETER_GROUP			ST_TMP_NAV_GROUP= new ST_PARAMETER_GROUP();
			// Counts label occurrences in tree order so duplicate labels resolve to the right
			// leaf, as in UpdateParameterTreeStatus.
			Dictionary<string,int> dic = new Dictionary<string,int>();

			foreach (var ParameterGroup in m_stGroupArray)
			{
				//ナビゲーションパネルの更新
				if (SearchGroupID != ParameterGroup.wGroupID)
				{	//二回目以降、かつ、group(parent)のみ
					SearchGroupID = ParameterGroup.wGroupID;


					//Is there data that is not worth using
					if (!string.IsNullOrEmpty(ST_TMP_NAV_GROUP.strCategoryLabel))
					{
						int same = 1;
						if (!dic.ContainsKey(ST_TMP_NAV_GROUP.strCategoryLabel))
						{
							dic.Add(ST_TMP_NAV_GROUP.strCategoryLabel, 1);
						}
						else
						{
							dic[ST_TMP_NAV_GROUP.strCategoryLabel]++;
							same = dic[ST_TMP_NAV_GROUP.strCategoryLabel];
						}

						// The held entry had no children; it counts as found only if it belongs to
						// the requested group and its leaf exists in the tree.
						if (ST_TMP_NAV_GROUP.wGroupID.Equals(wGroupID))
						{
							TreeNode hit = SearchTreeNode(TreeView_Parameter.Nodes, ST_TMP_NAV_GROUP.strCategoryLabel, ref same);
							if (hit != null)
							{
								return true;		
							}
						}
					}

					//Except for the last parameter, hold the parent node for the next layer
					if (ParameterGroup.wCategoryID != m_stGroupArray.Last().wCategoryID)
					{
						// A group's first entry is held instead of checked. The last entry of the
						// whole list is never held, so it falls through and is checked at once.
						ST_TMP_NAV_GROUP = ParameterGroup;
						continue;
					}
				}
				else
				{	//2回目以降
					// The next entry is in the same group, so the held entry was a parent with
					// children and is dropped rather than checked as a leaf.
					ST_TMP_NAV_GROUP.Clear();			//クリア
				}

				int sameHit = 1;
				if (!dic.ContainsKey(ParameterGroup.strCategoryLabel))
				{
					dic.Add(ParameterGroup.strCategoryLabel, 1);
				}
				else
				{
					dic[ParameterGroup.strCategoryLabel]++;
					sameHit = dic[ParameterGroup.strCategoryLabel];
				}

				if (ParameterGroup.wGroupID.Equals(wGroupID))
				{
					// Child entries and unheld last entries are checked directly. Example: entries
					// A(g1), B(g1) and C(g2) check B and C, but not A.
					TreeNode hit = SearchTreeNode(TreeView_Parameter.Nodes, ParameterGroup.strCategoryLabel, ref sameHit);
					if (hit != null)
					{
						return true;
					}
				}

			}

			return false;
		}

		private void CreateSearchGroupIDMap()
		{
			// Uses the same hold-and-resolve walk as IsExistDispItem, but records category to
			// group for every leaf found. Parent categories never enter the map, so Search lists
			// none of their items.
			ushort GroupID = 0xFFFF;
			ST_PARAMETER_GROUP ST_TMP_NAV_GROUP = new ST_PARAMETER_GROUP();
			Dictionary<string, int> dic = new Dictionary<string, int>();
			foreach (var pg in m_stGroupArray)
			{
				//Navigation panel update
				if (GroupID != pg.wGroupID)
				{	// Second time or later, Group(Parent) only
					GroupID = pg.wGroupID;

					//Data to be used is there??
					if (!string.IsNullOrEmpty(ST_TMP_NAV_GROUP.strCategoryLabel))
					{
						int same = 1;
						if (!dic.ContainsKey(ST_TMP_NAV_GROUP.strCategoryLabel))
						{
							dic.Add(ST_TMP_NAV_GROUP.strCategoryLabel, 1);
						}
						else
						{
							dic[ST_TMP_NAV_GROUP.strCategoryLabel]++;
							same = dic[ST_TMP_NAV_GROUP.strCategoryLabel];
						}
						TreeNode hit = SearchTreeNode(TreeView_Parameter.Nodes, ST_TMP_NAV_GROUP.strCategoryLabel, ref same);
						if (hit != null)
						{
							// Indexer assignment, so a repeated category ID overwrites the earlier
							// mapping instead of throwing.
							m_SearchGroupIDMap[ST_TMP_NAV_GROUP.wCategoryID] = ST_TMP_NAV_GROUP.wGroupID;
						}
					}

					//Except for the last parameter, hold the parent node for the next layer
					if (pg.wCategoryID != m_stGroupArray.Last().wCategoryID)
					{
						ST_TMP_NAV_GROUP = pg;
						continue;
					}
				}
				else
				{	// second time and later
					ST_TMP_NAV_GROUP.Clear();			//clear
				}

				int sameHit = 1;
				if (!dic.ContainsKey(pg.strCategoryLabel))
				{
					dic.Add(pg.strCategoryLabel, 1);
				}
				else
				{
					dic[pg.strCategoryLabel]++;
					sameHit = dic[pg.strCategoryLabel];
				}
				TreeNode hit2 = SearchTreeNode(TreeView_Parameter.Nodes, pg.strCategoryLabel, ref sameHit);
				if (hit2 != null)
				{
					m_SearchGroupIDMap[pg.wCategoryID] = pg.wGroupID;
				}
			}
		}

		public void MaskSearchCtrl(bool bMask)
		{
			// Disables the search box and button together, and enables them together.
			button_SearchStart.Enabled = !bMask;
			Edit_SearchSetting.Enabled = !bMask;
		}

		public void ClearEdit_SearchSetting()
		{
			// Clears the text without changing its colour.
			Edit_SearchSetting.Text = "";
		}

        #region guidance link

        #region Protected methods

        /// <summary>
        /// Defines what happens when clicking a link
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void linkLabelConnection_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Runs the link's jump against the hosted editor, then refreshes the Apply button and
            // tree icons. The refresh runs even when the link data is not a guidance link.
            if(m_BaseEditorCtrl != null)
            {
                var ctrl = m_BaseEditorCtrl as IBaseEditorControl;
                GuidanceController.Link link = e.Link.LinkData as GuidanceController.Link;
                if (link != null)
                {
                    link.DoJump(ctrl);
                }
                UpdateData();
            }
        }

        #endregion
        #endregion

        public bool IsUpdated()
        {
            // Asks the hosted editor for its modified flag, the same flag that UpdateData uses to
            // enable Apply.
            return (m_BaseEditorCtrl as IBaseEditorControl).IsModified();
        }

        /// <summary>
        /// Looks up an item by node ID in the hosted editor; AddCooperationNodeOperationData uses
        /// it.
        /// </summary>
        bool GetItemInfo_NodeID(uint dwNodeID, out ParameterItemInfo itemInfo)
        {
            return ((m_BaseEditorCtrl as IBaseEditorControl).GetItemInfo_NodeID(dwNodeID, out itemInfo));
        }

		#endregion

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The element events are cleared once; the field is then set to null, so a repeated
            // Dispose skips that step.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (m_ElementEvent != null))
            {
                m_ElementEvent.ClearEvent();
                m_ElementEvent = null;
            }
			base.Dispose(disposing);
        }

		#region member

		/// <summary>
		/// Selects the clipboard action that EditOperation performs on the focused text box.
		/// </summary>
		private enum EditOperationType
		{
			Copy = 0,		//Copy
			Cut  = 1,		//Cut
			Paste = 2		//Paste
		}

		#endregion

		#region コンポーネント デザイナで生成されたコード 

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorControl));
			this.Title_ParameterTree = new System.Windows.Forms.Label();
            this.Title_SettingItem = new System.Windows.Forms.Label();
			this.Title_Guidance = new System.Windows.Forms.Label();
			this.DefaultButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.OKButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.button_SearchStart = new Mileria.GXW3.Standard.Managed.ButtonEx();
			this.Edit_SearchSetting = new System.Windows.Forms.TextBox();
			this.TreeView_Parameter = new System.Windows.Forms.TreeView();
			this.ParameterTree_ImageList = new System.Windows.Forms.ImageList(this.components);
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.TabControl_List = new System.Windows.Forms.TabControl();
			this.TabPage_Patameter = new System.Windows.Forms.TabPage();
			this.toolStrip = new ToolStripEx();
			this.toolStripExpand = new System.Windows.Forms.ToolStripButton();
			this.toolStripCollapse = new System.Windows.Forms.ToolStripButton();
			this.TabPage_Search = new System.Windows.Forms.TabPage();
			this.ListBox_Search = new System.Windows.Forms.ListBox();
			this.splitContainer4 = new System.Windows.Forms.SplitContainer();
			this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.FlexGrid_PosCtrl = new System.Windows.Forms.TextBox();
			this.splitContainer6 = new System.Windows.Forms.SplitContainer();
			this.GuidanceView = new System.Windows.Forms.TextBox();
			this.linkLabelConnection = new System.Windows.Forms.LinkLabel();
			this.Title_LinkConnection = new System.Windows.Forms.Label();
			this.textBoxConnection = new System.Windows.Forms.TextBox();
			this.CheckButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
			this.Separator1 = new System.Windows.Forms.GroupBox();
			(( System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			(( System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			(( System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.TabControl_List.SuspendLayout();
			this.TabPage_Patameter.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.TabPage_Search.SuspendLayout();
			(( System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			(( System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
			this.splitContainer5.Panel1.SuspendLayout();
			this.splitContainer5.Panel2.SuspendLayout();
			this.splitContainer5.SuspendLayout();
			(( System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
			this.splitContainer6.Panel1.SuspendLayout();
			this.splitContainer6.Panel2.SuspendLayout();
			this.splitContainer6.SuspendLayout();
			this.SuspendLayout();
			// 
            // Title_ParameterTree
            // 
			this.Title_ParameterTree.AutoEllipsis = true;
			this.Title_ParameterTree.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.Title_ParameterTree.Dock = System.Windows.Forms.DockStyle.Top;
			this.Title_ParameterTree.ForeColor = System.Drawing.SystemColors.Window;
			this.Title_ParameterTree.Location = new System.Drawing.Point(0, 0);
			this.Title_ParameterTree.Name = "Title_ParameterTree";
			this.Title_ParameterTree.Size = new System.Drawing.Size(232, 19);
			this.Title_ParameterTree.TabIndex = 8;
			this.Title_ParameterTree.Text = "Setting Item List";
			this.Title_ParameterTree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
            // Title_SettingItem
            // 
			this.Title_SettingItem.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.Title_SettingItem.Dock = System.Windows.Forms.DockStyle.Top;
			this.Title_SettingItem.ForeColor = System.Drawing.SystemColors.Window;
			this.Title_SettingItem.Location = new System.Drawing.Point(0, 0);
			this.Title_SettingItem.Name = "Title_SettingItem";
			this.Title_SettingItem.Size = new System.Drawing.Size(557, 19);
			this.Title_SettingItem.TabIndex = 12;
			this.Title_SettingItem.Text = "Setting Item";
			this.Title_SettingItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Title_Guidance
			// 
			this.Title_Guidance.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.Title_Guidance.Dock = System.Windows.Forms.DockStyle.Top;
			this.Title_Guidance.ForeColor = System.Drawing.SystemColors.Window;
			this.Title_Guidance.Location = new System.Drawing.Point(0, 0);
            this.Title_Guidance.Name = "Title_Guidance";
			this.Title_Guidance.Size = new System.Drawing.Size(557, 19);
			this.Title_Guidance.TabIndex = 13;
			this.Title_Guidance.Text = "Explanation";
			this.Title_Guidance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DefaultButton
			// 
			this.DefaultButton.Location = new System.Drawing.Point(150, 1);
			this.DefaultButton.Name = "DefaultButton";
			this.DefaultButton.Size = new System.Drawing.Size(197, 33);
			this.DefaultButton.TabIndex = 5;
			this.DefaultButton.Text = "Restore the Defa&ult Settings";
			this.DefaultButton.UseVisualStyleBackColor = true;
			this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OKButton.Location = new System.Drawing.Point(650, 18);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(130, 25);
			this.OKButton.TabIndex = 6;
			this.OKButton.Text = "&Apply";
			this.OKButton.UseVisualStyleBackColor = true;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// button_SearchStart
			// 
			this.button_SearchStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_SearchStart.Image = ((System.Drawing.Image)(resources.GetObject("button_SearchStart.Image")));
			this.button_SearchStart.Location = new System.Drawing.Point(201, 30);
			this.button_SearchStart.Name = "button_SearchStart";
			this.button_SearchStart.Size = new System.Drawing.Size(27, 23);
			this.button_SearchStart.TabIndex = 11;
			this.button_SearchStart.UseVisualStyleBackColor = true;
			this.button_SearchStart.Click += new System.EventHandler(this.button_SearchStart_Click);
			// 
			// Edit_SearchSetting
			// 
			this.Edit_SearchSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Edit_SearchSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Edit_SearchSetting.ForeColor = System.Drawing.SystemColors.GrayText;
			this.Edit_SearchSetting.Location = new System.Drawing.Point(5, 33);
			this.Edit_SearchSetting.Name = "Edit_SearchSetting";
			this.Edit_SearchSetting.Size = new System.Drawing.Size(190, 19);
			this.Edit_SearchSetting.TabIndex = 10;
			this.Edit_SearchSetting.Text = "Input the Setting Item to Search";
			this.Edit_SearchSetting.Enter += new System.EventHandler(this.Edit_SearchSetting_GotFocus);
			this.Edit_SearchSetting.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Edit_SearchSetting_KeyDown);
			// 
			// TreeView_Parameter
			// 
			this.TreeView_Parameter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TreeView_Parameter.ImageIndex = 0;
			this.TreeView_Parameter.ImageList = this.ParameterTree_ImageList;
			this.TreeView_Parameter.Location = new System.Drawing.Point(3, 28);
			this.TreeView_Parameter.Name = "TreeView_Parameter";
			this.TreeView_Parameter.SelectedImageIndex = 0;
			this.TreeView_Parameter.Size = new System.Drawing.Size(218, 380);
			this.TreeView_Parameter.TabIndex = 1;
			this.TreeView_Parameter.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.ParameterTreeView_BeforeSelect);
			this.TreeView_Parameter.AfterSelect += new TreeViewEventHandler(this.ParameterTreeView_AfterSelect);
			this.TreeView_Parameter.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.ParameterTreeView_NodeMouseClick);
			this.TreeView_Parameter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ParameterTreeView_KeyDown);
			// 
			// ParameterTree_ImageList
			// 
			this.ParameterTree_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ParameterTree_ImageList.ImageStream")));
			this.ParameterTree_ImageList.TransparentColor = System.Drawing.Color.Magenta;
			this.ParameterTree_ImageList.Images.SetKeyName(0, "Status_Default.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(1, "Status_Changed.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(2, "Status_Error.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(3, "CPU_Name.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(4, "CPU_Behavior.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(5, "CPU_Interrupt.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(6, "CPU_ScanTime.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(7, "CPU_File.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(8, "CPU_DeviceLabel.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(9, "CPU_Ras.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(10, "CPU_Program.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(11, "Network_Essential.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(12, "Network_Base.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(13, "Network_Apply.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(14, "IntelliParameter.ico");
			this.ParameterTree_ImageList.Images.SetKeyName(15, "RoutingParameter.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(16, "IOParameter.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(17, "MultiCpuParameter.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(18, "SystemParameter_Base.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(19, "SystemParameter_IO.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(20, "SystemParameter_EmptySlotNum.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(21, "SystemParameter_MultiCPU.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(22, "SystemParameter_Synchro.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(23, "boot.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(24, "file_data.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(25, "CPU_SafetyDeviceLabel.png");
			this.ParameterTree_ImageList.Images.SetKeyName(26, "CPU_SafetyProgram.png");
			this.ParameterTree_ImageList.Images.SetKeyName(27, "Safety.png");
			this.ParameterTree_ImageList.Images.SetKeyName(28, "SafetyFunction.png");
			this.ParameterTree_ImageList.Images.SetKeyName(29, "SFC.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(30, "RedundantSetting.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(31, "CpuAdvancedSetting.bmp");
			this.ParameterTree_ImageList.Images.SetKeyName(32, "CpuUserDefinedSetting.bmp");
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.Separator1);
			this.splitContainer1.Panel2.Controls.Add(this.OKButton);
			this.splitContainer1.Size = new System.Drawing.Size(793, 553);
			this.splitContainer1.SplitterDistance = 506;
			this.splitContainer1.SplitterWidth = 1;
			this.splitContainer1.TabIndex = 17;
			this.splitContainer1.TabStop = false;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
			this.splitContainer2.Size = new System.Drawing.Size(793, 506);
			this.splitContainer2.SplitterDistance = 232;
			this.splitContainer2.TabIndex = 0;
			this.splitContainer2.TabStop = false;
			// 
			// splitContainer3
			// 
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer3.IsSplitterFixed = true;
			this.splitContainer3.Location = new System.Drawing.Point(0, 0);
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer3.Panel1
			// 
			this.splitContainer3.Panel1.Controls.Add(this.Title_ParameterTree);
			this.splitContainer3.Panel1.Controls.Add(this.Edit_SearchSetting);
			this.splitContainer3.Panel1.Controls.Add(this.button_SearchStart);
			// 
			// splitContainer3.Panel2
			// 
			this.splitContainer3.Panel2.Controls.Add(this.TabControl_List);
			this.splitContainer3.Size = new System.Drawing.Size(232, 506);
			this.splitContainer3.SplitterDistance = 65;
			this.splitContainer3.TabIndex = 0;
			this.splitContainer3.TabStop = false;
			// 
			// TabControl_List
			// 
			this.TabControl_List.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.TabControl_List.Controls.Add(this.TabPage_Patameter);
			this.TabControl_List.Controls.Add(this.TabPage_Search);
			this.TabControl_List.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabControl_List.Location = new System.Drawing.Point(0, 0);
			this.TabControl_List.Name = "TabControl_List";
			this.TabControl_List.SelectedIndex = 0;
			this.TabControl_List.Size = new System.Drawing.Size(232, 437);
			this.TabControl_List.TabIndex = 18;
			// 
			// TabPage_Patameter
			// 
			this.TabPage_Patameter.Controls.Add(this.TreeView_Parameter);
            this.TabPage_Patameter.Controls.Add(this.toolStrip);
			this.TabPage_Patameter.Location = new System.Drawing.Point(4, 4);
			this.TabPage_Patameter.Name = "TabPage_Patameter";
			this.TabPage_Patameter.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage_Patameter.Size = new System.Drawing.Size(224, 411);
			this.TabPage_Patameter.TabIndex = 0;
			this.TabPage_Patameter.Text = "Item List";
			this.TabPage_Patameter.UseVisualStyleBackColor = true;
			// 
			// toolStrip
			// 
			this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripExpand,
            this.toolStripCollapse});
			this.toolStrip.Location = new System.Drawing.Point(3, 3);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip.Size = new System.Drawing.Size(218, 25);
			this.toolStrip.TabIndex = 12;
			// 
			// toolStripExpand
			// 
			this.toolStripExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripExpand.Image = ((System.Drawing.Image)(resources.GetObject("toolStripExpand.Image")));
			this.toolStripExpand.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripExpand.Name = "toolStripExpand";
			this.toolStripExpand.Size = new System.Drawing.Size(23, 22);
			this.toolStripExpand.Text = "Open All Hierarchy";
			this.toolStripExpand.Click += new System.EventHandler(this.toolStripExpand_Click);
			// 
			// toolStripCollapse
			// 
			this.toolStripCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripCollapse.Image = ((System.Drawing.Image)(resources.GetObject("toolStripCollapse.Image")));
			this.toolStripCollapse.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripCollapse.Name = "toolStripCollapse";
			this.toolStripCollapse.Size = new System.Drawing.Size(23, 22);
			this.toolStripCollapse.Text = "Close All Hierarchy";
			this.toolStripCollapse.Click += new System.EventHandler(this.toolStripCollapse_Click);
			// 
			// TabPage_Search
			// 
			this.TabPage_Search.Controls.Add(this.ListBox_Search);
			this.TabPage_Search.Location = new System.Drawing.Point(4, 4);
			this.TabPage_Search.Name = "TabPage_Search";
			this.TabPage_Search.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage_Search.Size = new System.Drawing.Size(224, 408);
			this.TabPage_Search.TabIndex = 1;
			this.TabPage_Search.Text = "Find Result";
			this.TabPage_Search.UseVisualStyleBackColor = true;
			// 
			// ListBox_Search
			// 
			this.ListBox_Search.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListBox_Search.FormattingEnabled = true;
			this.ListBox_Search.HorizontalScrollbar = true;
			this.ListBox_Search.ItemHeight = 12;
			this.ListBox_Search.Location = new System.Drawing.Point(3, 3);
			this.ListBox_Search.Name = "ListBox_Search";
			this.ListBox_Search.Size = new System.Drawing.Size(218, 402);
			this.ListBox_Search.TabIndex = 0;
			this.ListBox_Search.DoubleClick += new System.EventHandler(this.ListBox_Search_DoubleClick);
			this.ListBox_Search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListBox_Search_KeyDown);
			// 
			// splitContainer4
			// 
			this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer4.IsSplitterFixed = true;
			this.splitContainer4.Location = new System.Drawing.Point(0, 0);
			this.splitContainer4.Name = "splitContainer4";
			this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer4.Panel1
			// 
			this.splitContainer4.Panel1.Controls.Add(this.splitContainer5);
			// 
			// splitContainer4.Panel2
			// 
			this.splitContainer4.Panel2.Controls.Add(this.CheckButton);
			this.splitContainer4.Panel2.Controls.Add(this.DefaultButton);
			this.splitContainer4.Size = new System.Drawing.Size(557, 509);
			this.splitContainer4.SplitterDistance = 466;
			this.splitContainer4.TabIndex = 0;
			this.splitContainer4.TabStop = false;
			// 
			// splitContainer5
			// 
			this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer5.Location = new System.Drawing.Point(0, 0);
			this.splitContainer5.Name = "splitContainer5";
			this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer5.Panel1
			// 
            this.splitContainer5.Panel1.Controls.Add(this.FlexGrid_PosCtrl);
			this.splitContainer5.Panel1.Controls.Add(this.Title_SettingItem);
			// 
			// splitContainer5.Panel2
			// 
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer6);
			this.splitContainer5.Size = new System.Drawing.Size(557, 466);
			this.splitContainer5.SplitterDistance = 335;
			this.splitContainer5.TabIndex = 0;
			this.splitContainer5.TabStop = false;
			// 
			// FlexGrid_PosCtrl
			// 
            this.FlexGrid_PosCtrl.Cursor = System.Windows.Forms.Cursors.Default;
			this.FlexGrid_PosCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FlexGrid_PosCtrl.Location = new System.Drawing.Point(0, 19);
            this.FlexGrid_PosCtrl.Multiline = true;
			this.FlexGrid_PosCtrl.Name = "FlexGrid_PosCtrl";
			this.FlexGrid_PosCtrl.ReadOnly = true;
			this.FlexGrid_PosCtrl.Size = new System.Drawing.Size(557, 316);
			this.FlexGrid_PosCtrl.TabIndex = 2;
			this.FlexGrid_PosCtrl.TabStop = false;
			// 
			// splitContainer6
			// 
			this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer6.Location = new System.Drawing.Point(0, 0);
			this.splitContainer6.Name = "splitContainer6";
			this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer6.Panel2Collapsed = true;
			// 
			// splitContainer6.Panel1
			// 
			this.splitContainer6.Panel1.Controls.Add(this.GuidanceView);
            this.splitContainer6.Panel1.Controls.Add(this.Title_Guidance);
			// 
			// splitContainer6.Panel2
			// 
			this.splitContainer6.Panel2.Controls.Add(this.linkLabelConnection);
			this.splitContainer6.Panel2.Controls.Add(this.Title_LinkConnection);
			this.splitContainer6.Panel2.Controls.Add(this.textBoxConnection);
			this.splitContainer6.Size = new System.Drawing.Size(557, 174);
			this.splitContainer6.SplitterDistance = 120;
			this.splitContainer6.TabIndex = 0;
			this.splitContainer6.TabStop = false;
			// 
			// GuidanceView
			// 
            this.GuidanceView.Cursor = System.Windows.Forms.Cursors.Default;
			this.GuidanceView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GuidanceView.Location = new System.Drawing.Point(0, 19);
			this.GuidanceView.Multiline = true;
			this.GuidanceView.Name = "GuidanceView";
			this.GuidanceView.ReadOnly = true;
			this.GuidanceView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.GuidanceView.Size = new System.Drawing.Size(557, 108);
			this.GuidanceView.TabIndex = 3;
			this.GuidanceView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.GuidanceView_PreviewKeyDown);
			this.GuidanceView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GuidanceView_KeyDown);
			// 
			// linkLabelConnection
			// 
			this.linkLabelConnection.AutoSize = true;
			this.linkLabelConnection.Location = new System.Drawing.Point(3, 27);
			this.linkLabelConnection.Name = "linkLabelConnection";
			this.linkLabelConnection.Size = new System.Drawing.Size(56, 12);
			this.linkLabelConnection.TabIndex = 14;
			this.linkLabelConnection.TabStop = true;
			this.linkLabelConnection.Text = "linkLabel1";
            this.linkLabelConnection.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelConnection_LinkClicked);
			// 
			// Title_LinkConnection
			// 
			this.Title_LinkConnection.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.Title_LinkConnection.Dock = System.Windows.Forms.DockStyle.Top;
			this.Title_LinkConnection.ForeColor = System.Drawing.SystemColors.Window;
			this.Title_LinkConnection.Location = new System.Drawing.Point(0, 0);
			this.Title_LinkConnection.Name = "Title_LinkConnection";
			this.Title_LinkConnection.Size = new System.Drawing.Size(150, 19);
			this.Title_LinkConnection.TabIndex = 16;
			this.Title_LinkConnection.Text = "Connection";
			this.Title_LinkConnection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxConnection
			// 
            this.textBoxConnection.Cursor = System.Windows.Forms.Cursors.Default;
			this.textBoxConnection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxConnection.Location = new System.Drawing.Point(0, 0);
			this.textBoxConnection.Multiline = true;
			this.textBoxConnection.Name = "textBoxConnection";
			this.textBoxConnection.ReadOnly = true;
			this.textBoxConnection.Size = new System.Drawing.Size(150, 30);
			this.textBoxConnection.TabStop = false;
			// 
			// CheckButton
			// 
			this.CheckButton.Location = new System.Drawing.Point(3, 1);
			this.CheckButton.Name = "CheckButton";
			this.CheckButton.Size = new System.Drawing.Size(130, 33);
			this.CheckButton.TabIndex = 4;
			this.CheckButton.Text = "Chec&k";
			this.CheckButton.UseVisualStyleBackColor = true;
			this.CheckButton.Click += new System.EventHandler(this.CheckButton_Click);
			// 
            // Separator1
            // 
            this.Separator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Separator1.Location = new System.Drawing.Point(2, 5);
            this.Separator1.Name = "Separator1";
            this.Separator1.Size = new System.Drawing.Size(790, 2);
            this.Separator1.TabIndex = 14;
            this.Separator1.TabStop = false;
            this.Separator1.Text = "groupBox1";
			// 
			// EditorControl
			// 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.Controls.Add(this.splitContainer1);
			this.Name = "EditorControl";
			this.Size = new System.Drawing.Size(793, 556);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			(( System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			(( System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel1.PerformLayout();
			this.splitContainer3.Panel2.ResumeLayout(false);
			(( System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
			this.splitContainer3.ResumeLayout(false);
			this.TabControl_List.ResumeLayout(false);
			this.TabPage_Patameter.ResumeLayout(false);
			this.TabPage_Patameter.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.TabPage_Search.ResumeLayout(false);
			this.splitContainer4.Panel1.ResumeLayout(false);
			this.splitContainer4.Panel2.ResumeLayout(false);
			(( System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
			this.splitContainer4.ResumeLayout(false);
			this.splitContainer5.Panel1.ResumeLayout(false);
			this.splitContainer5.Panel1.PerformLayout();
			this.splitContainer5.Panel2.ResumeLayout(false);
			this.splitContainer5.Panel2.PerformLayout();
			(( System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
			this.splitContainer5.ResumeLayout(false);
			this.splitContainer6.Panel1.ResumeLayout(false);
			this.splitContainer6.Panel1.PerformLayout();
			this.splitContainer6.Panel2.ResumeLayout(false);
			this.splitContainer6.Panel2.PerformLayout();
			(( System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
			this.splitContainer6.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

	}
}
