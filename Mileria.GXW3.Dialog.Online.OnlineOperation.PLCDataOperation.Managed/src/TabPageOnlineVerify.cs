/*
 * Implements the verify tab of the PLC data operation dialog, which compares files checked in a
 * project tree on the left with files read from the connected target in a tree on the right.
 * DispTree reads the target's drives through CreateFileTreeList and CreateTreeItem, builds both
 * TreeGridViews through CreateTreeSub, then restores saved check states into each tree.
 * doButtonMain runs the pre-checks and confirmation dialogs, turns both trees' checks into item
 * lists, and calls Do. Do runs the security check, memory card check, duplicate check and the
 * controller's PLCVerify, and doButtonMain maps the result code to a message. Many base helpers
 * act on whichever grid GridData points at, so every handler here sets GridData to the right tree
 * before calling them.
 */
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using AdvancedDataGridView;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
	/// <summary>
	/// PLCデータ操作ダイアログのベリファイタブです。
	/// </summary>
	public class TabPageOnlineVerify : RWTabPage
	{
		// お気に入り情報の受け渡し用リスト
		private List<PLCDataOpeCheckData> m_selectTreeList;
		/// <summary>
		/// Project-side file list. DispTree sets it only after the project tree is built.
		/// doButtonMain, OpenD3DetailDlgView and the simple motion list step read it.
		/// </summary>
		public List<FileTreeItemData> FileTreeListPro { get; set; }
		/// <summary>
		/// Target-side file list built by CreateFileTreeList in DispTree. It must be assigned
		/// before InitGridCheckedSeq and before any detail dialog is opened for a target row.
		/// </summary>
		public List<FileTreeItemData> FileTreeListSeq { get; set; }

		#region コンポーネント定義
		/// <summary>
		/// Container released in Dispose(bool), which disposes it only when disposing is true and
		/// the container is not null.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// Target grid. Its columns are 0 image, 1 name, 2 CPU, 3 SD, 4 Intelli, 5 Detail, 6 title,
		/// 7 date, 8 size and 9 a hidden local device flag, so its rows have 10 cells.
		/// </summary>
		protected TreeGridView treeGridView_VerifySeq;
		/// <summary>
		/// Project grid. It has the same first nine columns plus a hidden element ID column at 9
		/// and a hidden flag at 10, so its rows have 11 cells, which OpenD3DetailDlgView relies on.
		/// </summary>
		protected TreeGridView treeGridView_VerifyProject;
		/// <summary>
		/// The four target-side buttons are created and wired in InitializeComponent, but
		/// ResourceDefinition disables and hides them. Their handlers remain reachable through the
		/// tab-level button overrides.
		/// </summary>
		private Button m_btn_AllDelete_VerifySeq;
		private Button m_btn_AllChoice_VerifySeq;
		private Button m_btn_TreeOpen_VerifySeq;
		private Button m_btn_Favorite_VerifySeq;
		/// <summary>
		/// Target grid columns, in the order they are added to the grid. Column indexes used
		/// throughout this class follow this order.
		/// </summary>
		private System.Windows.Forms.DataGridViewImageColumn Column_VerifySeq_ItemImage;
		private TreeGridColumn Column_VerifySeq_ItemName;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_VerifySeq_DriveCPU;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_VerifySeq_DriveSD;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_VerifySeq_DriveIntelli;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_VerifySeq_Detail;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_VerifySeq_Title;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_VerifySeq_Date;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_VerifySeq_Size;
		private DataGridViewTextBoxColumn column_VerifySeq_LocalDeviceFlg;
		/// <summary>
		/// Project grid columns. SD, Intelli and Detail are created hidden in InitializeComponent,
		/// although checkbox cells are still placed in them.
		/// </summary>
		private System.Windows.Forms.DataGridViewImageColumn Column_VerifyPro_ItemImage;
		private TreeGridColumn Column_VerifyPro_ItemName;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_VerifyPro_DriveCPU;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_VerifyPro_DriveSD;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_VerifyPro_DriveIntelli;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_VerifyPro_Detail;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_VerifyPro_Title;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_VerifyPro_Date;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_VerifyPro_Size;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_VerifyPro_elementID;
		private DataGridViewTextBoxColumn column_VerifyPro_LocalDeviceFlg;

		/// <summary>
		/// Legend box showing which icon marks CPU, SD and Intelli columns. It starts hidden and
		/// disabled, and ResourceDefinition shows it.
		/// </summary>
		private GroupBox groupBox_Example;
		private Label label_Intelli;
		private Label label_SD;
		private Label label_CPU;
		private PictureBox pictureBox_Intelli;
		private PictureBox pictureBox_SD;
		private PictureBox pictureBox_CPU;

		#endregion

		/// <summary>
		/// 対象タブの識別子
		/// </summary>
		public override tabMode TabMode
		{
			// Fixed identifier that the dialog uses to tell this tab apart from the other tabs.
			get
			{
				return tabMode.Verify;
			}
		}

		#region コンストラクタ
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public TabPageOnlineVerify()
		{
			// Builds the controls without assigning ParentDialog here. InitializeComponent reads
			// the tree image list from ParentDialog.
			InitializeComponent();
		}

		/// <summary>
		/// 親ダイアログを指定するコンストラクタです。
		/// </summary>
		public TabPageOnlineVerify(PLCDataOperationDlg pd)
			: base(pd)
		{
			// ParentDialog is assigned before InitializeComponent because InitializeComponent
			// takes the shared tree image list from it.
			ParentDialog = pd;

			InitializeComponent();
		}
		#endregion

		/// <summary>
		/// Runs Dispose(true) before the base disposal, and suppresses the finalizer because the
		/// cleanup has already been done.
		/// </summary>
		public override void Dispose()
		{
			Dispose(true);
			base.Dispose();
			GC.SuppressFinalize(this);
		}

		#region ~TabPageOnlineVerify
		/// <summary>
		/// The finalizer passes false, so Dispose(bool) skips unhooking events and disposing
		/// components and only calls the base version.
		/// </summary>
		~TabPageOnlineVerify()
		{
			Dispose(false);
		}
		#endregion

		//
		// 説明: リソースを取得し、UIに設定します
		//
		protected override void ResourceDefinition()
		{
			IHWInfoProvider Info;
			ServiceProvider Provider = new ServiceProvider();
			Provider.ProvideService(out Info);
			Info.GetSupportInfo(1, 26300);

			// The base runs first. Button placement and texts set below then override whatever it
			// assigned.
			base.ResourceDefinition();

			// Repositioned after base.ResourceDefinition so that the base layout does not override
			// it.
			m_Update_Button.Location = new Point(814, 6);
			m_Update_Button.Width = 142;


			// The favorite button text comes from the controller with the argument true, unlike
			// the other captions, which are plain string table lookups.
			m_btn_Favorite_VerifySeq.Text = m_pcReadWriteCtrl.GetFavoriteBtnName(true);			// お気に入り保存(&F)
			m_btn_AllChoice_VerifySeq.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_BUTTON_ALL_CHECK);           // 全選択(&A)
			m_btn_TreeOpen_VerifySeq.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_VERIFY_TAB_BUTTON_CHANGE_VIEW);       // 表示切替

			m_btn_AllDelete_VerifySeq.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_TAB_BUTTON_ALL_DELETE);							// 全解除(&D)

			// ターゲット側のボタンは使用しない
			m_btn_Favorite_VerifySeq.Enabled = false;
			m_btn_Favorite_VerifySeq.Visible = false;
			m_btn_TreeOpen_VerifySeq.Enabled = false;
			m_btn_TreeOpen_VerifySeq.Visible = false;
			m_btn_AllChoice_VerifySeq.Enabled = false;
			m_btn_AllChoice_VerifySeq.Visible = false;
			m_btn_AllDelete_VerifySeq.Enabled = false;
			m_btn_AllDelete_VerifySeq.Visible = false;

			// The legend is made visible here, after InitializeComponent created it hidden, and
			// gets the verify tab title as its caption.
			groupBox_Example.Enabled = true;
			groupBox_Example.Visible = true;
			groupBox_Example.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_VERIFY_TAB_TITLE);

			label_CPU.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_VERIFY_TAB_EXAMPLE_MEMORY_CPU_LABE);
			label_SD.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_VERIFY_TAB_EXAMPLE_MEMORY_SD_LABEL);
			label_Intelli.Text = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_VERIFY_TAB_EXAMPLE_MEMORY_MOT_LABEL);

			// The legend icons are taken for column indexes 2, 3 and 4, the CPU, SD and Intelli
			// checkbox columns, so they match the grid. Each picture box gets its own Bitmap built
			// from the returned image.
			pictureBox_CPU.Image = new System.Drawing.Bitmap(GetImageIconForColumnIndex(2));
			pictureBox_SD.Image = new System.Drawing.Bitmap(GetImageIconForColumnIndex(3));
			pictureBox_Intelli.Image = new System.Drawing.Bitmap(GetImageIconForColumnIndex(4));

			// Only the name, detail, title, date and size headers get text. The drive checkbox
			// columns keep the empty header text set in InitializeComponent.
			Column_VerifyPro_ItemName.HeaderText = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COLUMN_FILENAME);
			Column_VerifyPro_Detail.HeaderText = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COLUMN_DETAIL);
			Column_VerifyPro_Title.HeaderText = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COLUMN_TITLE);
			Column_VerifyPro_Date.HeaderText = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COLUMN_DATETIME);
			Column_VerifyPro_Size.HeaderText = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COLUMN_SIZE);

			Column_VerifySeq_ItemName.HeaderText = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COLUMN_FILENAME);
			Column_VerifySeq_Detail.HeaderText = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COLUMN_DETAIL);
			Column_VerifySeq_Title.HeaderText = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COLUMN_TITLE);
			Column_VerifySeq_Date.HeaderText = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COLUMN_DATETIME);
			Column_VerifySeq_Size.HeaderText = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COLUMN_SIZE);
		}

		//
		// 説明 : ベリファイボタン押下で実行します。
		//
		public override uint doButtonMain()
		{
			// Starts as success. If either selection list comes back null, no verify runs, no
			// message appears and this value is returned.
			uint ulRet = (uint)PLCOpeResult.PcOpe_Success;

			// 詳細なエラー応答
			m_ulLastFailedAppError = 0;

			// Selecting the same file on both CPU and SD in the target tree ends the verify before
			// any dialog appears.
			if (base.CheckCPUAndSDMemoryBothChecked(this.FileTreeListSeq, this.treeGridView_VerifySeq))
			{
				return (uint)PLCOpeResult.PLC_OPE_DUPRICATION_OF_CFFILES_SELECTED;
			}

			// ダイアログに表示しないファイルのチェックを行います
			List<string> ListItemName_Pro;
			// Both trees are always checked, even when the first one already reports hidden items,
			// so both name lists are filled for the comparison below.
			bool bCheckProject = this.CheckHiddenItem(this.treeGridView_VerifyProject, out ListItemName_Pro);
			List<string> ListItemName_Seq;
			bool bCheckSeq = this.CheckHiddenItem(this.treeGridView_VerifySeq, out ListItemName_Seq);
			List<string> ListItemName;
			// The names shown come from whichever tree has more hidden items. On a tie the target
			// list is used.
			if (bCheckProject || bCheckSeq)
			{
				// The names are joined with a newline before each one. For example, hidden items A
				// and B give "\nA\nB", which fills the single placeholder of the confirmation
				// message.
				string szitemNameList = "";
				int nProjectCount = ListItemName_Pro.Count;
				int nSeqCount = ListItemName_Seq.Count;
				if (nProjectCount <= nSeqCount)
				{
					ListItemName = ListItemName_Seq;
				}
				else
				{
					ListItemName = ListItemName_Pro;
				}
				for (int i = 0; i < ListItemName.Count; i++)
				{
					szitemNameList += "\n";
					szitemNameList += ListItemName[i];
				}
				// The message template is formatted with the joined name list, so each hidden item
				// name appears on its own line.
				string szMessage = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_VERIFY_TAB_CFSETTING_SPECIFICATION_DUPLEX);
				szMessage = string.Format(szMessage, szitemNameList);
				// The default button is Yes. Only an explicit No cancels.
				if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(szMessage, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
				{
					return (uint)PLCOpeResult.PcOpe_Cancel;
				}
			}

			// 木構造から、ベリファイ対象の選択情報を生成します。
			PcReadWriteItemDataList stPcReadWriteItemDataListPro = CreateFileTreeInformation(this.FileTreeListPro, this.treeGridView_VerifyProject, false);
			PcReadWriteItemDataList stPcReadWriteItemDataListSeq = CreateFileTreeInformation(this.FileTreeListSeq, this.treeGridView_VerifySeq, true);
			// Verify runs only when both selection lists were built. Otherwise ulRet stays OK and
			// no message appears.
			if ((stPcReadWriteItemDataListPro.ItemDataList != null) && (stPcReadWriteItemDataListSeq.ItemDataList != null))
			{
				// bCheck decides whether Do runs. The FB/FUN question can still be asked after the
				// first question was refused, and a No to either keeps Do from running.
				bool bCheck = true;
				// When CheckSelectFile returns false for the two selections, the user is asked
				// whether to verify anyway. Yes keeps bCheck true.
				if (!CheckSelectFile(stPcReadWriteItemDataListPro, stPcReadWriteItemDataListSeq))
				{
					if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(PLCDataOperationMessage.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_VERIFY_TAB_COMMON_VERIFY), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
					{
						bCheck = false;
						ulRet = (uint)PLCOpeResult.PcOpe_Cancel;
					}
				}

				// The FB/FUN comparison check is skipped entirely when the controller setting says
				// so.
				if (!m_pcReadWriteCtrl.isSkipProgramFbFunComparison())
				{
					// A true result from the FB/FUN comparison leads to a second Yes/No question
					// with its own message.
					if (CheckSelectFileFbdSfc(stPcReadWriteItemDataListPro, stPcReadWriteItemDataListSeq))
					{
						if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(PLCDataOperationMessage.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_VERIFY_TAB_COMMON_VERIFY_FBFUN), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
						{
							bCheck = false;
							ulRet = (uint)PLCOpeResult.PcOpe_Cancel;
						}
					}
				}

				// If either confirmation was refused, ulRet is CANCEL but no cancel message is
				// shown, because the error block below is skipped.
				if (bCheck)
				{
					// The parent dialog's window handle is passed as the owner for any windows the
					// verify opens.
					ulRet = this.Do(stPcReadWriteItemDataListPro, stPcReadWriteItemDataListSeq, ParentDialog.Handle);
					// Both selection snapshots are saved after every run, including failed ones.
					// Do clears m_OnlineSelectTreeList before verifying, and this call refills it.
					SetSelectedList();			// お気に入り情報保存
					// This overload fills m_OnlineSelectTreeList from the target tree's
					// checkboxes. If the list is null it returns without saving anything.
					SetSelectedList(m_OnlineSelectTreeList);

					#region エラー処理
					if ((uint)PLCOpeResult.PcOpe_Success != ulRet)
					{
						// Do returns this code when either tree has no checked item.
						if ((uint)PLCOpeResult.PLC_OPE_NOT_EXECUTE_VERIFY == ulRet)
						{
							((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_ERROR_EXECUTE_VERIFY, null);
						}
						else if ((uint)PLCOpeResult.PLC_OPE_FILE_DUPLICATION == ulRet)
						{
							((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_DIALOG_WRANING_MESSAGE_FILE_DUPLICATION, null);
						}
						else if ((uint)PLCOpeResult.PLC_OPE_APP_ERROR == ulRet)
						{
							// The detail code shown here is the one Do stored from
							// GetLastAppErrorCode, either after the security check or after
							// PLCVerify.
							m_pcReadWriteCtrl.ShowAppMessage(m_ulLastFailedAppError, Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_MODE_DLG_DLC_DATA_OPERATION_VERIFY_TAB_ERROR_INFORMATION, null);
						}
						else if ((uint)PLCOpeResult.PcOpe_Cancel == ulRet)
						{
							((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COMMON_CANCEL, null);
						}
						else if ((uint)PLCOpeResult.PLC_OPE_PROJECT_UNSUPPORTED == ulRet)
						{
							((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage
								((Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_PROJECT_UNSUPPORTED_ERR, null);
						}
						else if ((uint)PLCOpeResult.PLC_OPE_ERROR_SHOWN == ulRet)
						{
							// メッセージを表示しない
						}
						else if ((uint)PLCOpeResult.PROTOCOL_OPERATION_DENIED == ulRet)
						{	// "この操作はサポートされません。 (プロトコル)"を表示します。
							((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_VERIFY_TAB_NAVI_PROTOCOL_ERROR, null);
						}
						else if ((uint)PLCOpeResult.MEMORYCARD_UNINSTALLED == ulRet)
						{	// "メモリーカードが装着されていません。"を表示します。
							((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_VERIFY_TAB_ERROR_MEMORYCARD_UNINSTALLED, null);
						}
						else if ((uint)PLCOpeResult.MEMORYCARD_WRITE_INHIBIT == ulRet)
						{	// "保護中のメモリーカードです。"を表示します。
							((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_ERROR_MEMORYCARD_WRITE_INHIBIT, null);
						}
						else if ((uint)PLCOpeResult.PLC_OPE_BATBOARD_ERROR == ulRet)
						{
							((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_ERROR_EXECUTE_BAT_BOARD, null);
						}
						else if ((uint)PLCOpeResult.PLC_OPE_ANYWIRE_CFSET == ulRet)
						{
							((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_VERIFY_TAB_ERROR_DUP_ANYWIRE, null);
						}
						else if ((uint)PLCOpeResult.PLC_OPE_CPU_RESET_FAILED == ulRet)
						{	// "リセットの解除に失敗しました。"を表示します。
							((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_VERIFY_TAB_ERROR_CPU_RESET_FAILED, null);
						}
						else if ((uint)PLCOpeResult.PLC_OPE_DATA_VERIFICATION_DEPENDENCE_ERROR == ulRet)
						{
							((PLCDataOperationCommonCtrlBase)m_pcReadWriteCtrl).ShowMessage(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_VERIFY_TAB_CALCULATIONPROFILE_DATA_DEPENDENCY_ERROR, null);
						}
						else
						{
							// Any code without its own message falls back to the navigation error
							// display.
							m_pcReadWriteCtrl.ShowNaviErrorMessage(ulRet, this.Handle);
						}
					}
					#endregion エラー処理
				}
			}
			// Returns the verify result, the cancel code or the early duplicate code, so the
			// caller sees the same value that chose the message.
			return ulRet;
		}

		/// <summary>
		/// 共通部／データ一覧部／Detailボタン押下でダイアログをオープンします
		/// </summary>
		/// <param name="CurrentNode">押下されたDetailボタンが存在する行情報</param>
		public override void OpenD3DetailDlgView(TreeGridNode CurrentNode)
		{
			// Project rows have 11 cells and target rows have 10. The cell count tells which list
			// holds the detail data for the clicked row.
			if(11 > CurrentNode.Cells.Count)
			{	// セル数の少ない行はターゲット側の一覧を参照します。
				this.ShowD3DetailDlgView(CurrentNode, this.FileTreeListSeq);
				return;
			}
			this.ShowD3DetailDlgView(CurrentNode, this.FileTreeListPro);
		}

		/// <summary>
		/// ターゲットとプロジェクトのファイル情報をツリービューに表示します。
		/// </summary>
		/// <param name="bReadCabFiles">CABファイルを読み出すかどうか</param>
		/// <param name="plcFileList">PLCのファイル一覧</param>
		/// <returns>処理結果</returns>
		public override uint DispTree(bool bReadCabFiles, Dictionary<int, ReadPLCFileTreeViewData> plcFileList)
		{
			// The success value is replaced by the file list result and then, if CAB files are
			// requested, by the CAB read result.
			uint ulRet = (uint)PLCOpeResult.PcOpe_Success;
			string szTreeTitle = "";  //木構造用題名（ターゲットメモリ）
			// Filled by CreateFileTreeList and later stored as FileTreeListSeq. It stays empty
			// when the target read fails, because that path clears the merged list.
			List<FileTreeItemData> listFileTree = new List<FileTreeItemData>();

			// ツリービューデータをクリアする
			treeGridView_VerifySeq.Nodes.Clear();

			// 木構造に表示するファイル情報を取得する
			ulRet = this.CreateFileTreeList(plcFileList, ref listFileTree, ref szTreeTitle);
			// m_pcConnect must be set before CreateTree. CreateVerifySeqTree builds the target
			// nodes only when it is 0 (OK).
			m_pcConnect = (PLCOpeResult)ulRet;

			// CAB files are read only when the target file list was read successfully and the
			// caller asked for them.
			if (ulRet == (uint)PLCOpeResult.PcOpe_Success)
			{
				if (bReadCabFiles)
				{
					// A CAB read result replaces ulRet, so a CAB failure is what DispTree returns
					// even though the tree is still built.
					ulRet = m_pcReadWriteCtrl.ReadCabFiles(2);
				}
			}

			// ツリービューにデータをセットする
			this.CreateTree(this.treeGridView_VerifySeq, szTreeTitle, listFileTree, Mode.Verify, plcFileList, 1);
			// The target tree is fully expanded before saved check states are applied, so its rows
			// are reachable by index.
			this.ExpandAll(this.treeGridView_VerifySeq);
			// FileTreeListSeq must be set before InitGridCheckedSeq and before the simple motion
			// list step below.
			this.FileTreeListSeq = listFileTree;
			// Restores the target checks saved after the last verify, matching rows by name, image
			// index and column.
			this.InitGridCheckedSeq(this.treeGridView_VerifySeq);

			// ツリービューデータをクリアする
			List<FileTreeItemData> FileTreeListPro = new List<FileTreeItemData>();
			treeGridView_VerifyProject.Nodes.Clear();

			// PCメモリ上のプロジェクト状態をもとにツリーを作成するデータを取得する
			string szTreeTitle_PC = "";
			// The local list named like the property receives the project tree data here. The
			// FileTreeListPro property is updated from it only after the project tree has been
			// built.
			FileTreeListPro = m_pcReadWriteCtrl.GetProjectFileTree(ref szTreeTitle_PC);

			// ツリービューにデータをセットする
			treeGridView_VerifyProject.Nodes.Clear();
			// The final argument 0 is the verify type that CreateTreeSub switches on, so this call
			// builds the project side, while the earlier call with 1 built the target side.
			this.CreateTree(this.treeGridView_VerifyProject, szTreeTitle_PC, FileTreeListPro, Mode.Verify, plcFileList, 0);
			this.ExpandAll(this.treeGridView_VerifyProject);
			// Loads the saved project checks from the project entity. This may wait up to 5000 ms
			// for pending requests before applying them.
			this.InitGridChecked(this.treeGridView_VerifyProject);
			// The property is assigned only after InitGridChecked, so code that reads
			// FileTreeListPro during that call still sees the previous list.
			this.FileTreeListPro = FileTreeListPro;

			if (m_pcReadWriteCtrl.IsOptionDataChoiceDriveEXPARAM())
			{
				// Runs after both lists are assigned because it needs the project and target lists
				// together.
				this.MakeSimpleMotionUnitSettingFileList(this.FileTreeListPro,this.FileTreeListSeq);
			}

			// ツリーアイテム表示/非表示を行う
			this.ChangeDispItem();

			// Returns the list read or CAB result even though both trees were built, so a failed
			// target read still leaves a visible project tree and a target tree built from an
			// empty list.
			return ulRet;
		}

		/// <summary>
		/// ツリーアイテム表示/非表示切換処理
		/// </summary>
		public override void ChangeDispItem()
		{
			// GetDispItem reads Checked from each slot, so all 15 must exist beforehand. The slot
			// index is converted to a tree item kind via ConvertTreeIndex.
			System.Windows.Forms.CheckBox[] checkBox = new CheckBox[15];
			// Creates 15 empty CheckBox objects so that GetDispItem can set their Checked state.
			// Slot numbers are mapped to tree item kinds by ConvertTreeIndex.
			for (int nCnt = 0; nCnt < 15; nCnt++)
			{
				checkBox[nCnt] = new CheckBox();
			}
			m_pcReadWriteCtrl.GetDispItem(ref checkBox);			//  全ての要素の表示状態を得ます。
			// Count() here is the LINQ extension over the array, so it is always 15.
			for (int ndisplayCnt = 0; ndisplayCnt < checkBox.Count(); ndisplayCnt++)
			{
				// Example: if slot 3 converts to a kind whose value equals a group's image index,
				// that group and its children take slot 3's Checked value.
				TreeItemKind ConvertNodeIndex = m_pcReadWriteCtrl.ConvertTreeIndex(ndisplayCnt);
				bool bDisplayFlag = checkBox[ndisplayCnt].Checked;
				// Only first-level groups under the single root are matched. The first group whose
				// image index equals the kind is changed, then the search stops.
				if (true == CheckTreeGridView(this.treeGridView_VerifyProject))
				{
					// Only runs when CheckTreeGridView accepts the project grid. Nodes[0] is used
					// as the single root, and only its direct children are groups.
					for (int i = 0; i < this.treeGridView_VerifyProject.Nodes[0].Nodes.Count; i++)
					{
						TreeGridNode expandNode = this.treeGridView_VerifyProject.Nodes[0].Nodes[i];
						if (expandNode.ImageIndex == (int)ConvertNodeIndex)
						{
							expandNode.Visible = bDisplayFlag;
							for (int j = 0; j < expandNode.Nodes.Count; j++)
							{
								// The SlibFbFile row with image 16 keeps its visibility whatever
								// the group setting is.
								if ((16 == expandNode.Nodes[j].ImageIndex) && ("SlibFbFile" == (string)expandNode.Nodes[j].Cells[1].Value))
								{
									// FBフォルダ内のSlibFbFileは表示設定を変更しない
									continue;
								}
								// Child rows follow the group's visibility, except the SlibFbFile
								// row skipped above. Grandchildren are not changed here.
								expandNode.Nodes[j].Visible = bDisplayFlag;
							}
							break;
						}
					}
				}
				// The target tree gets the same visibility setting for the same kind,
				// independently of whether the project tree had a matching group.
				if (true == CheckTreeGridView(this.treeGridView_VerifySeq))
				{
					for (int i = 0; i < this.treeGridView_VerifySeq.Nodes[0].Nodes.Count; i++)
					{
						TreeGridNode expandNode = this.treeGridView_VerifySeq.Nodes[0].Nodes[i];
						if (expandNode.ImageIndex == (int)ConvertNodeIndex)
						{
							expandNode.Visible = bDisplayFlag;
							for (int j = 0; j < expandNode.Nodes.Count; j++)
							{
								if ((16 == expandNode.Nodes[j].ImageIndex) && ("SlibFbFile" == (string)expandNode.Nodes[j].Cells[1].Value))
								{
									// FBフォルダ内のSlibFbFileは表示設定を変更しない
									continue;
								}
								expandNode.Nodes[j].Visible = bDisplayFlag;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// ツリーを作成します。
		/// </summary>
		/// <param name="aNode">作成するTreeGridViewの起点ノード</param>
		/// <param name="aList">ファイル情報のリスト</param>
		/// <param name="aEMode">画面モード</param>
		/// <param name="plcFileList">PLCのファイル一覧</param>
		/// <param name="aVerifyType">0:プロジェクト側, それ以外:ターゲット側</param>
		protected override void CreateTreeSub(TreeGridNode aNode, List<FileTreeItemData> aList, Mode aEMode, Dictionary<int, ReadPLCFileTreeViewData> plcFileList, int aVerifyType = 0)
		{
			// Example: a call with aVerifyType 0 builds the project side, while 1, or any other
			// value, builds the target side.
			if (0 == aVerifyType)
			{
				// プロジェクト側ノード作成
				CreateVerifyProjectTree(aNode, aList, plcFileList);
			}
			else
			{
				// ターゲットメモリ ノード作成
				CreateVerifySeqTree(aNode, aList);
			}
		}

		/// <summary>
		/// 親ノードのチェック状態を更新します（本タブでは処理なし）
		/// </summary>
		/// <param name="iIndex">ノードの添え字</param>
		protected override void ChangeParentCheckBox(int iIndex)
		{
		}

		/// <summary>
		/// Read-side caller checks run against the target tree, so GridData is pinned to it before
		/// the shared Sub helper runs.
		/// </summary>
		protected override bool CheckCallCallerTreeDataRead(int nIndex, bool bCheck, List<string> CallTreeList, ref List<string> AddCallTreeList, Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopList)
		{
			GridData = this.treeGridView_VerifySeq;
			return CheckCallCallerTreeDataReadSub(nIndex, bCheck, CallTreeList, ref AddCallTreeList, LoopList);
		}

		/// <summary>
		/// Write-side caller checks run against the project tree, so GridData is pinned to the
		/// project grid before the shared Sub helper runs.
		/// </summary>
		protected override bool CheckCallCallerTreeDataWrite(int nIndex, bool bCheck, List<string> listszDataName, Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopList)
		{
			GridData = this.treeGridView_VerifyProject;
			return CheckCallCallerTreeDataWriteSub(nIndex, bCheck, listszDataName, LoopList);
		}

		/// <summary>
		/// セルのクリック処理
		/// </summary>
		/// <remarks>
		/// 操作対象のGridViewをsenderによって切り替えてから共通処理を呼び出します。
		/// </remarks>
		protected override void treeGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if ((e.ColumnIndex >= 2) && (e.ColumnIndex <= 3))
			{
				TreeGridNode Items = ((TreeGridView)sender).CurrentNode;
				if (Items.ImageIndex == 0)
				{
					GridData = (TreeGridView)sender;
				}
			}

			// Whatever happened above, GridData ends up pointing at the grid that raised the
			// event, which is the grid the base click handler then works on.
			if (sender == this.treeGridView_VerifyProject)
			{
				// Project側
				GridData = this.treeGridView_VerifyProject;
			}
			else
			{
				//Seq側の場合
				GridData = this.treeGridView_VerifySeq;
			}

			// The base handler acts on GridData, so it must be called only after the assignment
			// above.
			base.treeGridView_CellContentClick(sender, e);			// 親クラス共通メソッド呼び出し
		}

		/// <summary>
		/// プロジェクト側ツリーを作成
		/// </summary>
		private void CreateVerifyProjectTree(TreeGridNode ProjectNode, List<FileTreeItemData> list, Dictionary<int, ReadPLCFileTreeViewData> plcFileList)
		{
			// The CPU series value, read once here, decides which folders are built below. 4 and 5
			// add calculation profiles, it selects the program tree option, and it turns off the
			// FB/FUN Detail button.
			IHWInfoProvider Info;
			ServiceProvider Provider = new ServiceProvider();
			Provider.ProvideService(out Info);
			int CpuSeriesInformation = Info.GetSupportInfo(1, 26300);

			//プロジェクトメモリ用ノード作成
			TreeGridNode ProjectParentNode = ProjectNode.Nodes.Add
					(null, m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_PROJECT), false, null, null, null, null, null, null);
			// The project group gets a CPU checkbox. It gets an SD checkbox only when both m_bArea
			// and m_bReady are true, and those are set by CheckMemCardInstall inside
			// CreateFileTreeList earlier in DispTree.
			ProjectParentNode.Cells[2] = CreateItemCheckBox(false);
			if (m_bArea && m_bReady)
			{
				ProjectParentNode.Cells[3] = CreateItemCheckBox(false);
			}
			// The light blue background with bold dark blue text is the same group-row style used
			// for every group node built in this class.
			ProjectParentNode.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
			ProjectParentNode.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
			ProjectParentNode.Cells[1].Style.Font = new Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold);
			ProjectParentNode.ImageIndex = 6;

			// The project side asks IsSafetyTree with Mode.Write, while the target side uses
			// Mode.Read. System and unit parameters, unit data and memory card parameters go under
			// this group, and the later folders are added as siblings under ProjectNode.
			bool bSafety = m_pcReadWriteCtrl.IsSafetyTree(Mode.Write);

			// システムパラメータを作成
			CreateVerifySystemParameterTree(bSafety, ProjectParentNode, list);

			// ユニットパラメータを作成
			CreateVerifyUnitParameterTree(bSafety, ProjectParentNode, list);

			// 簡易モーション制御データ、モーション制御ソフトのリスト作成
			CreateVerifyProjectUnitDataTree(ProjectParentNode, list);

			// メモリーカードパラメータを作成
			int MemoryCardParameterSupport = m_pcReadWriteCtrl.GetSupportInfo(1, 26301);
			// Memory card parameters appear on the project side only for these support values.
			if (0 == MemoryCardParameterSupport || 4 == MemoryCardParameterSupport || 5 == MemoryCardParameterSupport)
			{
				// The target-side builder is reused here, so the memory card row's checkbox column
				// is chosen from the item's drive number, not fixed to the CPU column.
				CreateVerifySeqParameterTree(TreeItemKind.MemoryCardParameter, ProjectParentNode, list, false);
			}


			// CalculationProfileを作成
			if ((4 == CpuSeriesInformation) || (5 == CpuSeriesInformation))
			{
				// The calculation profile folder is added directly under ProjectNode, not under
				// the project group, and only for series 4 and 5.
				CreateWriteChildTree(TreeItemKind.MotionSettingFolder, TreeItemKind.CalculationProfile, m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_CALCULATIONPROFILE), ProjectNode, list, 0, true);
			}

			//レコーディングのフォルダの作成
			CreateWriteChildRecordingSettingTree(m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_RECORDING_SETTING_FOLDER), ProjectNode, list, 0, true, false);

			// グローバルラベルを作成
			bool bAddLabel = !bSafety;
			// bAddLabel is the negation of bSafety and is passed through, so a safety tree builds
			// the global label folder with that option off.
			CreateWriteGlobalLabelTree(m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_DATA_TITLE_GLOBAL_LABEL), ProjectNode, list, 0, bAddLabel, true);

			// プログラムを作成
			if ((0 == CpuSeriesInformation) || (3 == CpuSeriesInformation))
			{
				// Series 0 and 3 pass 1 and series 1, 4 and 5 pass 0. Any other series value
				// builds no program folder on the project side.
				CreateWriteProgramTree(bSafety, ProjectNode, list, 1);
			}
			else if ((1 == CpuSeriesInformation) || (4 == CpuSeriesInformation) || (5 == CpuSeriesInformation))
			{
				CreateWriteProgramTree(bSafety, ProjectNode, list, 0);
			}

			// Per the FB/FUN builder's rules, 1 puts a Detail button on the FB/FUN parent. Series
			// 4 and 5 switch this to 0, meaning no Detail button.
			int nFbUse = 1;
			if ((4 == CpuSeriesInformation) || (5 == CpuSeriesInformation))
			{
				nFbUse = 0;
			}
			CreateVerifyChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_FB_FUN_FOLDER), ProjectNode, list, nFbUse);

			//デバイスメモリのフォルダの作成
			if (m_pcReadWriteCtrl.IsSpecifyDeviceMemory())
			{
				string szDeviceMemoryName = m_pcReadWriteCtrl.GetSpecifiedDeviceMemoryName();
				// Keeps only device memory entries whose names start with the specified name,
				// compared in upper case under the current culture. For example, specified "main"
				// matches "MAIN_DEV" but not "SUB_MAIN".
				IEnumerable<FileTreeItemData> deviceMemoryList = list.Where(elem => elem.FileName.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture).StartsWith(szDeviceMemoryName.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture)) && (TreeItemKind.DeviceMemory == elem.Kind));
				// The filtered list replaces the full list, and the folder label gets the
				// specified-folder suffix appended.
				CreateWriteChildDeviceMemoryTree(TreeItemKind.DeviceMemoryFolder, TreeItemKind.DeviceMemory, m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_DEVICE_MEMORY_FOLDER) + m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_SPECIFY_FOLDER_APPEND), ProjectNode, deviceMemoryList.ToList(), 1);
			}
			else
			{
				CreateWriteChildDeviceMemoryTree(TreeItemKind.DeviceMemoryFolder, TreeItemKind.DeviceMemory, m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_DEVICE_MEMORY_FOLDER), ProjectNode, list, 1);
			}

			// ファイルレジスタのフォルダの作成
			int FileRegisterVersion = m_pcReadWriteCtrl.GetSupportInfo(1, 26305);
			// File registers appear only for support value 0 or series 4/5.
			if ((0 == FileRegisterVersion) || (4 == CpuSeriesInformation) || (5 == CpuSeriesInformation))
			{
				if (m_pcReadWriteCtrl.IsSpecifyFileRegister())
				{
					string szFileRegisterName = m_pcReadWriteCtrl.GetSpecifiedFileRegisterName();
					IEnumerable<FileTreeItemData> fileRegisterList = list.Where(elem => elem.FileName.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture).StartsWith(szFileRegisterName.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture)) && (TreeItemKind.FileRegstor == elem.Kind));
					// The specified-name path passes 2 where the unfiltered path passes 1. Both
					// paths also pass plcFileList.
					CreateWriteChildFileRegstorTree(TreeItemKind.FileRegstorFolder, TreeItemKind.FileRegstor, m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_FILE_REGSTER_FOLDER) + m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_SPECIFY_FOLDER_APPEND), ProjectNode, fileRegisterList.ToList(), 2, plcFileList);
				}
				else
				{
					CreateWriteChildFileRegstorTree(TreeItemKind.FileRegstorFolder, TreeItemKind.FileRegstor, m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_FILE_REGSTER_FOLDER), ProjectNode, list, 1, plcFileList);
				}
			}

			//グローバルデバイスコメント用ノード作成
			CreateWriteChildTree(TreeItemKind.GlobalDeviceComment, TreeItemKind.GlobalDeviceComment, m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_GLOBAL_DEVICE_COMMENT), ProjectNode, list, 1, true);

			//デバイスコメント用ノード作成
			CreateWriteChildTree(TreeItemKind.DeviceComment, TreeItemKind.LocalDeviceComment, m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_DEVICE_COMMENT), ProjectNode, list, 1, true);
		}

		/// <summary>
		/// ベリファイダイアログ　プロジェクト側パラメータツリーを作成します
		/// </summary>
		/// <param name="Kind">作成対象の項目です</param>
		/// <param name="itemGroup">Treeの起点に当たるTreeNode</param>
		/// <param name="list">データリストのデータです</param>
		/// <param name="DetailButton">Detailボタン表示フラグ</param>
		private void CreateVerifyProjectParameterTree(TreeItemKind Kind, TreeGridNode itemGroup, List<FileTreeItemData> list, bool DetailButton)
		{
			// The series value matters only for the unit parameter label. Series 1 uses the UEX
			// label and every other series uses the main unit label.
			IHWInfoProvider Info;
			ServiceProvider Provider = new ServiceProvider();
			Provider.ProvideService(out Info);
			int CpuSeriesInformation = Info.GetSupportInfo(1, 26300);

			// Every item of the current kind becomes a row. Items of other kinds are skipped, so
			// one call can add several rows under the same group.
			foreach (FileTreeItemData item in list)
			{
				// 検索対象Kindと異なる場合、次項目へ
				if (item.Kind != Kind)
				{
					continue;
				}

				// ノード名/Detailボタン名を設定
				string szNodeName = "";
				string szButton = "";

				// システムパラメータ
				if (TreeItemKind.SystemParameter == Kind)
				{
					szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_CHECKBOX_SYSTM_PARAMETER);
				}
				// ユニットパラメータ
				else if (TreeItemKind.UnitParameter == Kind)
				{
					if (1 == CpuSeriesInformation)
					{
						szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_UEX_PARAM);
					}
					else
					{
						szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_UMAIN_PARAM);
					}
				}
				// ユニットデータ
				else if (TreeItemKind.UnitData == Kind)
				{
					// Unit data rows are labelled as the unit label, a colon, and the file name,
					// with no renaming on the project side.
					szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_UNID) + ":" + item.FileName;
				}
				// メモリーカードパラメータ
				else if (TreeItemKind.MemoryCardParameter == Kind)
				{
					szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_MEMCARD_PARAM);
				}
				// リモートパスワード
				else if (TreeItemKind.RemotePassword == Kind)
				{
					szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_REMOTE_PASSWORD);
				}
				// 簡易モーション制御データ
				else if (TreeItemKind.SimpleMotion == Kind)
				{
					szNodeName = item.FileName;
				}
				// 安全システムパラメータ
				else if (TreeItemKind.SafetySystemParameter == Kind)
				{
					szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_SAFETY_SYSTEM_PARAM);
				}
				// 安全CPUパラメータ -> 安全システムパラメータとして扱う
				else if (TreeItemKind.SafetyCpuParameter == Kind)
				{
					szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_SAFETY_SYSTEM_PARAM);
					// Safety CPU parameters are shown as safety system parameters. Because Kind
					// itself changes, later loop iterations match SafetySystemParameter items
					// instead.
					Kind = TreeItemKind.SafetySystemParameter;
				}
				// 安全ユニットパラメータ
				else if (TreeItemKind.SafetyUnitParameter == Kind)
				{
					szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_SAFETY_UNIT_PARAM);
				}
				// モーション制御ソフト
				else if (TreeItemKind.MotionUnit == Kind)
				{
					szNodeName = item.FileName;
				}

				// 詳細押下か判別
				if (DetailButton)
				{
					// With DetailButton false the Detail text is empty, which also keeps the
					// parent from getting a Detail button below.
					szButton = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COLUMN_DETAIL);
				}
				else
				{
					szButton = "";
				}
				TreeGridNode node;
				// Unit data rows get CPU, SD and Intelli checkboxes. Other kinds get CPU, plus SD
				// only when the memory card is ready.
				if (TreeItemKind.UnitData == Kind)
				{	
					// Unit data rows pass ten values, so the element ID lands in column 9. Their
					// checked value is null rather than false, unlike the default rows.
					node = itemGroup.Nodes.Add(null, szNodeName, null, null, null, szButton, item.Sentence, item.time.ToString(), item.size.ToString(), item.ElementID.ToString());
					node.Cells[2] = CreateItemCheckBox(false);
					if (m_bArea && m_bReady)
					{
						node.Cells[3] = CreateItemCheckBox(false);
					}
					node.Cells[4] = CreateItemCheckBox(false);
				}
				else if (TreeItemKind.MemoryCardParameter == Kind)
				{
					// Memory card parameter rows get no CPU checkbox. Their only checkbox is SD,
					// and only when the memory card is installed and usable.
					node = itemGroup.Nodes.Add(null, szNodeName, null, null, null, szButton, item.Sentence, item.time.ToString(), item.size.ToString(), item.ElementID.ToString());
					if (m_bArea && m_bReady)
					{
						node.Cells[3] = CreateItemCheckBox(false);
					}
				}
				// 簡易モーション制御データの場合表示形式が異なる
				else if (TreeItemKind.SimpleMotion == Kind)
				{
					// Simple motion and motion unit rows show a choice text in the size column
					// instead of a size.
					node = itemGroup.Nodes.Add(null, szNodeName, false, null, null, szButton, item.Sentence, item.time.ToString(), m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COMMON_CHOICE), item.ElementID.ToString());
					// Only a CPU checkbox, even when the memory card is ready.
					node.Cells[2] = CreateItemCheckBox(false);

				}
				else if (TreeItemKind.MotionUnit == Kind)
				{
					node = itemGroup.Nodes.Add(null, szNodeName, false, null, null, szButton, item.Sentence, item.time.ToString(), m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COMMON_CHOICE), item.ElementID.ToString());
					node.Cells[2] = CreateItemCheckBox(false);
				}
				else
				{
					// Default rows get CPU and, with a usable memory card, SD checkboxes. Columns
					// left without a checkbox stay null, which the save and restore code skips.
					node = itemGroup.Nodes.Add(null, szNodeName, false, null, null, szButton, item.Sentence, item.time.ToString(), item.size.ToString(), item.ElementID.ToString());
					node.Cells[2] = CreateItemCheckBox(false);
					if (m_bArea && m_bReady)
					{
						node.Cells[3] = CreateItemCheckBox(false);
					}
				}

				// When a child has a detail label, the button goes on the parent group row's
				// column 5.
				if (!string.IsNullOrEmpty(szButton))
				{
					// The Detail button is placed on the group row, not the child, and is placed
					// again for each qualifying child.
					itemGroup.Cells[5] = (DataGridViewCell)this.CreateItemButton();
				}

				// The image index is the kind. For a safety CPU parameter it is already rewritten
				// to SafetySystemParameter, so that row uses the system parameter image.
				node.ImageIndex = (int)Kind;
			}
		}

		/// <summary>
		/// ＦＢ・ファンクションの木構造を作成します。
		/// </summary>
		/// <param name="GroupKind">親ノードの識別子</param>
		/// <param name="szFileKind">親ノードに表示するファイルの種類名</param>
		/// <param name="TreeBaseitem">起点となるノード</param>
		/// <param name="list">ファイル情報のリスト</param>
		/// <param name="DetailButton">0:表示なし, 1:親にDetailボタン表示, 2:子にDetailボタン表示</param>
		private void CreateVerifyChildTreeFbFun(TreeItemKind GroupKind, string szFileKind, TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton)
		{
			bool bCreate = true;
			TreeGridNode FbFunParent = null;
			String szDetail = "";
			String szButton = "";
			// Mode 1 puts the Detail label on the parent row only, mode 2 on each child row, and 0
			// on neither.
			if (1 == DetailButton)
			{
				szDetail = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COLUMN_DETAIL);
			}
			else if (2 == DetailButton)
			{
				szButton = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COLUMN_DETAIL);
			}

			foreach (FileTreeItemData item in list)
			{
				// FB, FUN and their safety variants are the only kinds gathered under this folder.
				// All other kinds are ignored.
				if ((TreeItemKind.Fb == item.Kind) || (TreeItemKind.Fun == item.Kind) || (TreeItemKind.SafetyFbFile == item.Kind) || (TreeItemKind.SafetyFunFile == item.Kind))
				{
					// SlibFbFile is never listed. This also means its FB alone never creates the
					// folder node.
					if ((TreeItemKind.Fb == item.Kind) && ("SlibFbFile" == item.FileName))
					{
						// SlibFbFileはツリー表示しない
						continue;
					}

					// The folder node is created lazily on the first matching file, so an FB/FUN
					// folder is never empty.
					if (bCreate)
					{
						// The parent row passes nine values, so it has no element ID. Children
						// pass ten values, with the element ID in column 9.
						FbFunParent = TreeBaseitem.Nodes.Add(null, szFileKind, false, null, null, szDetail, null, null, null);
						FbFunParent.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
						FbFunParent.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
						Font fontstyle = new Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold);
						FbFunParent.Cells[1].Style.Font = fontstyle;

						#region "Parentノード"
						// The folder's image index is the group kind, which ChangeDispItem
						// compares against to show or hide the whole folder.
						FbFunParent.ImageIndex = (int)GroupKind;
						// チェックボックスを表示する
						FbFunParent.Cells[2] = CreateItemCheckBox(false);
						if (m_bArea && m_bReady)
						{
							FbFunParent.Cells[3] = CreateItemCheckBox(false);
						}
						#endregion
						// Detailボタンを作成
						if (!string.IsNullOrEmpty(szDetail))
						{
							// The parent gets a Detail button only in mode 1, when szDetail is
							// non-empty.
							FbFunParent.Cells[5] = CreateItemButton();
						}

						bCreate = false;
					}

					// FbFunParent is null only until the first matching file creates it, so after
					// that every match is added to the same folder.
					if (null != FbFunParent)
					{
						// The size column shows the choice text instead of the file size, as for
						// motion rows.
						TreeGridNode ListItems = FbFunParent.Nodes.Add(null, item.FileName, false, null, null, szButton, item.Sentence, item.time.ToString(), m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COMMON_CHOICE), item.ElementID.ToString());

						ListItems.Cells[2] = CreateItemCheckBox(false);
						if (m_bArea && m_bReady)
						{
							ListItems.Cells[3] = CreateItemCheckBox(false);
						}
						// Each child keeps its own kind as image index, so FB and FUN rows under
						// one folder can be told apart.
						ListItems.ImageIndex = (int)item.Kind;
						if (!string.IsNullOrEmpty(szButton))
						{
							// In mode 2 every child gets its own Detail button cell in column 5.
							ListItems.Cells[5] = CreateItemButton();
						}
						// Files that are not compiled are greyed out but can still be selected.
						if (!item.CompiledFlag)
						{
							ListItems.Cells[1].Style.ForeColor = Color.DarkGray;
						}
					}
				}
			}
		}
		/// <summary>
		/// ターゲット側ツリー作成
		/// </summary>
		private void CreateVerifySeqTree(TreeGridNode SeqNode, List<FileTreeItemData> list)
		{
			// The series value picks calculation profile folders and the program tree branch on
			// the target side.
			IHWInfoProvider Info;
			ServiceProvider Provider = new ServiceProvider();
			Provider.ProvideService(out Info);
			int CpuSeriesInformation = Info.GetSupportInfo(1, 26300);

			//CPUメモリ用ノード作成
			if (m_pcConnect == 0)
			{
				// The target group uses the same label as the project group and, below, the same
				// image index 6. It is built only when the file list read set m_pcConnect to
				// success.
				TreeGridNode SeqParentNode = SeqNode.Nodes.Add(null, m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_PROJECT), null, null, null, null, null, null, null);
				SeqParentNode.Cells[2] = CreateItemCheckBox(false);
				if (m_bArea && m_bReady)
				{
					SeqParentNode.Cells[3] = CreateItemCheckBox(false);
				}
				SeqParentNode.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
				SeqParentNode.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
				SeqParentNode.Cells[1].Style.Font = new Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold);
				SeqParentNode.ImageIndex = 6;

				// The target side asks IsSafetyTree in read mode, so its safety decision can
				// differ from the project side.
				bool bSafety = m_pcReadWriteCtrl.IsSafetyTree(Mode.Read);

				// システムパラメータを作成
				CreateVerifySystemParameterTree(bSafety, SeqParentNode, list);

				// ユニットパラメータを作成
				CreateVerifyUnitParameterTree(bSafety, SeqParentNode, list);

				// 簡易モーション制御データ、モーション制御ソフトの作成
				CreateVerifySeqUnitDataTree(SeqParentNode, list);

				// メモリーカードパラメータを作成
				CreateVerifySeqParameterTree(TreeItemKind.MemoryCardParameter, SeqParentNode, list, false);


				// CalculationProfileを作成
				if ((4 == CpuSeriesInformation) || (5 == CpuSeriesInformation))
				{
					// Calculation profiles on the target are added under SeqNode for series 4 and
					// 5 only, mirroring the project side.
					CreateReadChildTree(TreeItemKind.MotionSettingFolder, TreeItemKind.CalculationProfile, m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_CALCULATIONPROFILE), SeqNode, list, 0);
				}

				//レコーディング設定データを作成
				CreateReadChildRecordingSettingTree(SeqNode, list, 0);

				// グローバルラベルを作成
				CreateReadGlobalTree(bSafety, SeqNode, list, 0);

				// プログラムを作成
				if ((0 == CpuSeriesInformation) || (3 == CpuSeriesInformation))
				{
					// Both series groups pass 0 here, unlike the project side, which passes 1 for
					// series 0 and 3. Other series values get no program folder.
					CreateReadProgramTree(bSafety, SeqNode, list, 0);
				}
				else if ((1 == CpuSeriesInformation) || (4 == CpuSeriesInformation) || (5 == CpuSeriesInformation))
				{
					CreateReadProgramTree(bSafety, SeqNode, list, 0);
				}

				// FB/FUNを作成
				CreateReadChildTreeFbFun(TreeItemKind.FBFUNFolder, m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_FB_FUN_FOLDER), SeqNode, list, 0);

				// デバイスメモリ
				CreateReadChildTreeDeviceMemory(TreeItemKind.DeviceMemoryFolder, TreeItemKind.DeviceMemory, m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_DEVICE_MEMORY_FOLDER), SeqNode, list, 2);

				// ファイルレジスタ
				CreateReadChildTreeFileRegstor(TreeItemKind.FileRegstorFolder, TreeItemKind.FileRegstor, m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_FILE_REGSTER_FOLDER), SeqNode, list, 2);

				// グローバルデバイスコメント
				CreateReadChildTree(TreeItemKind.GlobalDeviceComment, TreeItemKind.GlobalDeviceComment, m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_GLOBAL_DEVICE_COMMENT), SeqNode, list, 2);

				// デバイスコメント
				CreateReadChildTree(TreeItemKind.DeviceComment, TreeItemKind.LocalDeviceComment, m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_DEVICE_COMMENT), SeqNode, list, 2);
			}
		}

		/// <summary>
		/// ベリファイダイアログ　パラメータツリー作成
		/// </summary>
		/// <param name="Kind">作成対象の項目です</param>
		/// <param name="itemGroup">Treeの起点に当たるTreeNode</param>
		/// <param name="list">データリストのデータです</param>
		/// <param name="DetailButton">Detailボタン表示フラグ</param>
		private void CreateVerifySeqParameterTree(TreeItemKind Kind, TreeGridNode itemGroup, List<FileTreeItemData> list, bool DetailButton)
		{
			// 安全システムパラメータ作成済みフラグ
			bool bSystemParameter = false;
			// The series value decides the unit parameter label and whether drive 0 maps to the
			// CPU column.
			IHWInfoProvider Info;
			ServiceProvider Provider = new ServiceProvider();
			Provider.ProvideService(out Info);
			int CpuSeriesInformation = Info.GetSupportInfo(1, 26300);

			// One row is added for each item of the requested kind, except a safety CPU parameter
			// that follows an already added safety system parameter.
			foreach (FileTreeItemData item in list)
			{
				// 検索対象Kindと異なる場合、次項目へ
				if (item.Kind != Kind)
				{
					continue;
				}

				// ノード名/Detailボタン名を設定
				string szNodeName = "";
				string szButton = "";
				// Time and size are shown as text. Simple motion and motion unit rows replace both
				// with "-".
				string szTime = item.time.ToString();
				string szSize = item.size.ToString();
				// システムパラメータ
				if (TreeItemKind.SystemParameter == Kind)
				{
					szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_CHECKBOX_SYSTM_PARAMETER);
				}
				// ユニットパラメータ
				else if (TreeItemKind.UnitParameter == Kind)
				{
					Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID nStrId;
					if (1 == CpuSeriesInformation)
					{
						nStrId = Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_UEX_PARAM;
					}
					else
					{
						nStrId = Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_UMAIN_PARAM;
						// Outside series 1, a support value of 1 switches the main unit label to
						// its IP stack variant.
						if (1 == m_pcReadWriteCtrl.GetSupportInfo(1, 26303))
						{							
							nStrId = Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_UMAIN_PARAM_IPSTACK;
						}
					}
					szNodeName = m_pcReadWriteCtrl.GetString(nStrId);
				}
				// ユニットデータ
				else if (TreeItemKind.UnitData == Kind)
				{
					// Only drive 1 shows the file name unchanged; every other drive shows the
					// rewritten name.
					if (1 == item.DriveNo)
					{
						// Drive 1 entries keep the file name after the unit label, the same format
						// as on the project side.
						szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_UNID) + ":" + item.FileName;
					}
					else
					{
						string szfilename = item.FileName;
						// Target-side unit data names lose every "UEX", then the two characters at
						// index 3–4, then get a trailing "0". For example "UEX12345" becomes
						// "12345", then "123", then "1230". The name must still be at least 5
						// characters after the "UEX" removal, or Remove throws.
						szfilename = szfilename.Replace("UEX", "");
						szfilename = (szfilename.Remove(3, 2)) + "0";
						szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_UNID) + ":" + szfilename;
					}
				}
				// メモリーカードパラメータ
				else if (TreeItemKind.MemoryCardParameter == Kind)
				{
					szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_MEMCARD_PARAM);
				}
				// リモートパスワード
				else if (TreeItemKind.RemotePassword == Kind)
				{
					szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_REMOTE_PASSWORD);
				}
				// 簡易モーション制御データ
				else if (TreeItemKind.SimpleMotion == Kind)
				{
					// Motion rows show the file name without a prefix, with "-" for time and size.
					szNodeName = item.FileName;
					szTime = "-";
					szSize = "-";
				}
				// 安全システムパラメータ
				else if (TreeItemKind.SafetySystemParameter == Kind)
				{
					szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_SAFETY_SYSTEM_PARAM);
					// Records that the safety system row exists, so a later safety CPU parameter
					// in this same loop is skipped.
					bSystemParameter = true;
				}
				// 安全CPUパラメータ -> 安全システムパラメータとして扱う
				else if (TreeItemKind.SafetyCpuParameter == Kind)
				{
					// When both safety system and safety CPU parameters exist, only one row is
					// shown. This holds only if the system parameter appears first in the list.
					if (true == bSystemParameter)
					{	// 安全システムパラメータ作成済みの場合は作成しない
						continue;
					}
					szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_SAFETY_SYSTEM_PARAM);
				}
				// 安全ユニットパラメータ
				else if (TreeItemKind.SafetyUnitParameter == Kind)
				{
					szNodeName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_SAFETY_UNIT_PARAM);
				}
				// モーション制御ソフト
				else if (TreeItemKind.MotionUnit == Kind)
				{
					szNodeName = item.FileName;
					szTime = "-";
					szSize = "-";
				}

				// 詳細押下か判別
				if (DetailButton)
				{
					szButton = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_COLUMN_DETAIL);
				}
				else
				{
					szButton = "";
				}
				TreeGridNode node;
				// 親ノードのセル数に応じて要素IDの列を設定する
				if (9 < itemGroup.Cells.Count)
				{
					// Rows built under a group with more than 9 cells get the element ID as a
					// tenth value, and otherwise only nine values are passed.
					node = itemGroup.Nodes.Add(null, szNodeName, null, null, null, szButton, item.Sentence, szTime, szSize, item.ElementID.ToString());
				}
				else
				{
					node = itemGroup.Nodes.Add(null, szNodeName, null, null, null, szButton, item.Sentence, szTime, szSize);
				}
				// The drive number picks which checkbox column is active: 4 is CPU (column 2), 2
				// is SD (column 3) and anything else is Intelli (column 4). On series 4/5, drive 0
				// also maps to CPU.
				if (4ul == item.DriveNo)
				{
					// Example: an item with drive 2 gets only an SD checkbox in column 3, and an
					// item with drive 1 gets only an Intelli checkbox in column 4.
					node.Cells[2] = CreateItemCheckBox(false);//CPU
				}
				else
				{
					if ((4 == CpuSeriesInformation || 5 == CpuSeriesInformation) && (0ul == item.DriveNo))
					{
						node.Cells[2] = CreateItemCheckBox(false);//CPUメモリ
					}
					else if (2ul == item.DriveNo)
					{
						node.Cells[3] = CreateItemCheckBox(false);//SD
					}
					else
					{
						node.Cells[4] = CreateItemCheckBox(false);//Intelli
					}
				}

				// 簡易モーション制御データの場合表示形式が異なる
				if (TreeItemKind.SimpleMotion == Kind)
				{
					// Motion rows always get their own Detail button. szButton is cleared so the
					// group row does not get one because of them.
					szButton = "";
					node.Cells[5] = CreateItemButton();
				}
				else if (TreeItemKind.MotionUnit == Kind)
				{
					szButton = "";
					node.Cells[5] = CreateItemButton();
				}

				if (!string.IsNullOrEmpty(szButton))
				{
					// Other kinds place the Detail button on the group row only when DetailButton
					// was true.
					itemGroup.Cells[5] = (DataGridViewCell)this.CreateItemButton();
				}

				// The image index is the requested kind, so ChangeDispItem and the favorite logic
				// can match these rows by kind.
				node.ImageIndex = (int)Kind;
			}
		}

		/// <summary>
		/// お気に入り情報を保存します
		/// </summary>
		public override void SetSelectedList()
		{
			// The saved list is rebuilt from scratch each time. Nothing is saved until
			// InitGridChecked has loaded m_selectTreeList.
			using (GXTrace<TracePLCDialong>.TraceIO(() => { return string.Format("TabPageOnlineVerify.SetSelectedList()"); }))
			{
				if (m_selectTreeList == null)
				{
					return;
				}

				// The dialog info element is found under the Project root. m_selectTreeList is
				// non-null only after InitGridChecked, and that method creates this element when
				// it is missing.
				EntityProvider EntPro = new EntityProvider();
				IRoot Root = EntPro.FindRoot("Project");
				IElement listElement = Root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo);
				IOnlineOperationDlgInfo onlineDlg1 = listElement as IOnlineOperationDlgInfo;

				// The same list object that InitGridChecked loaded is cleared and refilled, so
				// every save reflects only the current checks.
				m_selectTreeList.Clear();

				// 選択ファイルを保存しない設定の場合は、空のリストを保存する
				if ((null != m_pcReadWriteCtrl) && (!m_pcReadWriteCtrl.isSaveSelectionFileAtUploadAndDownLoad()))
				{
					// Saving the cleared list makes the stored project selection empty while the
					// save-selection setting is off.
					onlineDlg1.SetPLCVerifyDataList(m_selectTreeList);
					return;
				}

				// 対象ツリー(treeGridView_VerifyProject)
				for (int i = 0; i < treeGridView_VerifyProject.Nodes[0].Nodes.Count; i++)
				{
					TreeGridNode nodeGrp = this.treeGridView_VerifyProject.Nodes[0].Nodes[i];
					for (int j = 0; j < nodeGrp.Nodes.Count; j++)
					{
						GetGridCheckedInfo(nodeGrp.Nodes[j]);
						for (int k = 0; k < nodeGrp.Nodes[j].Nodes.Count; k++)
						{
							GetGridCheckedInfo(nodeGrp.Nodes[j].Nodes[k]);
						}
					}
				}
				// The refilled list is written back to the same dialog info element, replacing the
				// earlier saved data.
				onlineDlg1.SetPLCVerifyDataList(m_selectTreeList);
			}
		}

		/// <summary>
		/// 保存されたお気に入り情報をツリーに反映します
		/// </summary>
		private void InitGridChecked(TreeGridView treeGridView)
		{
			// The functions folder under the Project root must exist, while the dialog folder and
			// info element below it are created on demand.
			EntityProvider EntPro = new EntityProvider();
			IRoot Root = EntPro.FindRoot("Project");
			IElement UserFunctionFolder = Root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types.FunctionsFolder);

			IElement parentFolder = UserFunctionFolder.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder);
			// The dialog folder and info element are created on first use, so loading never finds
			// them missing.
			if (null == parentFolder)
			{
				parentFolder = EntPro.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", UserFunctionFolder);
			}

			IElement listElement = Root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo);
			if (null == listElement)
			{
				listElement = EntPro.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo, "OnlineOperationDlgInfo", parentFolder);
			}
			IOnlineOperationDlgInfo onlineDlg1 = listElement as IOnlineOperationDlgInfo;
			// Replaces m_selectTreeList with the stored list. From here on SetSelectedList has a
			// list to fill, even when nothing is applied below.
			onlineDlg1.GetPLCVerifyDataList(out m_selectTreeList);

			// With nothing saved, the project tree keeps its default check states.
			if (m_selectTreeList.Count == 0)
			{
				// Returns before the setting and wait checks, so an empty saved list never
				// triggers the 5000 ms wait.
				return;
			}

			// 選択ファイルを保存しない設定の場合は反映しない
			if ((null != m_pcReadWriteCtrl) && (!m_pcReadWriteCtrl.isSaveSelectionFileAtUploadAndDownLoad()))
			{
				// The saved list is loaded anyway, so a later SetSelectedList can still write an
				// empty list while this setting is off.
				return;
			}

			// Saved checks are applied only after pending requests finish. After 5000 ms the saved
			// state is quietly not applied.
			if (!WaitForCompleteAllRequests(5000)) return;
			
			// 対象ツリー
			for (int i = 0; i < treeGridView.Nodes[0].Nodes.Count; i++)
			{
				TreeGridNode nodeGrp = treeGridView.Nodes[0].Nodes[i];
				for (int j = 0; j < nodeGrp.Nodes.Count; j++)
				{
					// Applies saved checks to the same two levels that SetSelectedList records:
					// each group's children and their children.
					GridChecked(nodeGrp.Nodes[j]);
					for (int k = 0; k < nodeGrp.Nodes[j].Nodes.Count; k++)
					{
						GridChecked(nodeGrp.Nodes[j].Nodes[k]);
					}
				}
			}
		}

		/// <summary>
		/// Records one entry for each checkbox column of a row. Example: a row with CPU checked and
		/// SD unchecked gives Checked "True" with column "2" and Checked "False" with column "3",
		/// both carrying the row's name and image index as text.
		/// </summary>
		private void GetGridCheckedInfo(TreeGridNode Items)
		{
			// Columns 2–4 are the CPU, SD and Intelli checkboxes. A null value means no checkbox
			// in that column, so it is not recorded.
			for (int i = 2; i <= 4; i++)
			{
				if (null != Items.Cells[i].Value)
				{
					PLCDataOpeCheckData oPLCDataOpeCheckData = new PLCDataOpeCheckData();
					// The cell value is cast to bool, so any non-null value in columns 2 to 4 must
					// be a checkbox state.
					oPLCDataOpeCheckData.Checked = ((bool)Items.Cells[i].Value).ToString();
					oPLCDataOpeCheckData.FileType = Items.ImageIndex.ToString();
					oPLCDataOpeCheckData.Name = (string)Items.Cells[1].Value;
					oPLCDataOpeCheckData.TergetCol = i.ToString();
					m_selectTreeList.Add(oPLCDataOpeCheckData);
				}
			}
		}


		/// <summary>
		/// お気に入り情報をノードに反映します
		/// </summary>
		private void GridChecked(TreeGridNode Items)
		{
			// Every saved entry is compared with every checkbox column of the row. If two entries
			// match the same cell, the later one wins.
			for (int n1 = 0; n1 < m_selectTreeList.Count; n1++)
			{
				// A saved entry matches a row only when the name, image index and column all
				// agree. Entries that fail to parse compare as 0.
				if ("2" == m_selectTreeList[n1].TergetCol || "3" == m_selectTreeList[n1].TergetCol || "4" == m_selectTreeList[n1].TergetCol)
				{
					for (int i = 2; i <= 4; i++)
					{
						if (null != Items.Cells[i].Value)
						{
							int ntype = 0;
							int ccolum = 0;
							int.TryParse(m_selectTreeList[n1].FileType, out ntype);
							int.TryParse(m_selectTreeList[n1].TergetCol, out ccolum);
							if ((string)Items.Cells[1].Value == m_selectTreeList[n1].Name
									&& Items.ImageIndex == ntype
									&& i == ccolum)
							{
								bool bcheck = false;
								bool.TryParse(m_selectTreeList[n1].Checked, out bcheck);
								// A Checked text that does not parse as a bool sets the cell to
								// false.
								Items.Cells[i].Value = bcheck;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills a caller-supplied list, in doButtonMain m_OnlineSelectTreeList, with the target
		/// tree's checks in the same entry format that the project save uses.
		/// </summary>
		public override void SetSelectedList(List<PLCDataOpeCheckData> selectTreeList)
		{
			using (GXTrace<TracePLCDialong>.TraceIO(() => { return string.Format("TabPageOnlineVerify.SetSelectedList(...)"); }))
			{
				if (selectTreeList == null)
				{
					return;
				}

				// The caller's list is emptied and refilled from the target tree's second level
				// only.
				selectTreeList.Clear();

				// Unlike the project save, grandchildren are not visited, so only rows directly
				// under a target group are recorded.
				for (int i = 0; i < this.treeGridView_VerifySeq.Nodes[0].Nodes.Count; i++)
				{
					TreeGridNode nodeGrp = this.treeGridView_VerifySeq.Nodes[0].Nodes[i];
					for (int j = 0; j < nodeGrp.Nodes.Count; j++)
					{
						// データ領域対象列(CPU, SD, Intelli)
						for (int k = 2; k <= 4; k++)
						{
							if (null != nodeGrp.Nodes[j].Cells[k].Value)
							{
								PLCDataOpeCheckData oPLCDataOpeCheckData = new PLCDataOpeCheckData();
								// 選択チェック
								oPLCDataOpeCheckData.Checked = ((bool)nodeGrp.Nodes[j].Cells[k].Value).ToString();
								oPLCDataOpeCheckData.FileType = nodeGrp.Nodes[j].ImageIndex.ToString();
								oPLCDataOpeCheckData.Name = (string)nodeGrp.Nodes[j].Cells[1].Value;
								// チェックしている列
								oPLCDataOpeCheckData.TergetCol = k.ToString();
								selectTreeList.Add(oPLCDataOpeCheckData);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Target-side restore. It uses the same matching rules as GridChecked but applies to group
		/// children only, with no request wait and no check of the save-selection setting.
		/// </summary>
		private void InitGridCheckedSeq(TreeGridView treeGridView)
		{
			// With no saved target selection, the freshly built target tree stays unchecked.
			if (null == m_OnlineSelectTreeList)
			{
				return;
			}

			if (0 == m_OnlineSelectTreeList.Count)
			{
				return;
			}

			// Group, row, saved entry and column are all looped, so the work grows with rows times
			// saved entries times three.
			for (int n0 = 0; n0 < treeGridView.Nodes[0].Nodes.Count; n0++)
			{
				TreeGridNode nodeGrp = treeGridView.Nodes[0].Nodes[n0];
				for (int j = 0; j < nodeGrp.Nodes.Count; j++)
				{
					for (int n1 = 0; n1 < m_OnlineSelectTreeList.Count; n1++)
					{
						if ("2" == m_OnlineSelectTreeList[n1].TergetCol || "3" == m_OnlineSelectTreeList[n1].TergetCol || "4" == m_OnlineSelectTreeList[n1].TergetCol)
						{
							// データ領域対象列(CPU, SD, Intelli)
							for (int i = 2; i <= 4; i++)
							{
								if (null != nodeGrp.Nodes[j].Cells[i].Value)
								{
									int ntype = 0;
									int ccolum = 0;
									int.TryParse(m_OnlineSelectTreeList[n1].FileType, out ntype);
									int.TryParse(m_OnlineSelectTreeList[n1].TergetCol, out ccolum);
									if ((string)nodeGrp.Nodes[j].Cells[1].Value == m_OnlineSelectTreeList[n1].Name
											&& nodeGrp.Nodes[j].ImageIndex == ntype
											&& i == ccolum)
									{
										bool bcheck = false;
										bool.TryParse(m_OnlineSelectTreeList[n1].Checked, out bcheck);
										nodeGrp.Nodes[j].Cells[i].Value = bcheck;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// PLCから得たファイル情報を構造体FileTreeItemDataに設定します
		/// </summary>
		/// <param name="FileTreeData">PLCから得たファイル情報</param>
		/// <param name="PLCDataOnProgramMemory">ProgramMemoryの中に入っているファイル情報</param>
		/// <returns>作成したツリー項目</returns>
		public FileTreeItemData CreateTreeItem(ReadPLCFileData FileTreeData, List<ReadPLCFileData> PLCDataOnProgramMemory)
		{
			// Series 4 and 5 count motion data on drive 0 against program memory below.
			int CpuSeriesInformation = m_pcReadWriteCtrl.GetSupportInfo(1, 26300);

			// The PLC file type number is cast straight to the tree item kind, so type numbers and
			// kind values must match.
			TreeItemKind ItemKind = (TreeItemKind)FileTreeData.usFileType;
			// The packed date word: bits 9–15 hold years since 1980, bits 5–8 the month and bits
			// 0–4 the day. A year field of 10 gives 1990.
			int nYear = ((FileTreeData.usLastDay >> 9) & 127) + 1980;
			// Example: a date word of 5230 splits into year field 10, month 3 and day 14, giving
			// 1990-03-14.
			int nMonth = (FileTreeData.usLastDay >> 5) & 15;
			int nDay = (FileTreeData.usLastDay) & 31;
			// The packed time word: bits 11–15 hold the hour and bits 5–10 the minute. Bits 0–4
			// hold seconds halved, so a field of 29 gives 58 seconds and odd seconds cannot
			// appear.
			int nHour = (FileTreeData.usLastTime >> 11) & 31;
			// Example: a time word of 28093 splits into hour 13, minute 45 and seconds field 29,
			// giving 13:45:58.
			int nMinute = (FileTreeData.usLastTime >> 5) & 63;
			int nSecond = ((FileTreeData.usLastTime) & 31) * 2;

			FileTreeItemData TreeItemData;

			// 簡易モーション制御データ
			if (TreeItemKind.SimpleMotion == ItemKind)
			{
				// Simple motion and motion unit entries carry no packed timestamp, so they take
				// the current time and element ID 0 instead.
				TreeItemData = new FileTreeItemData(false, ItemKind, FileTreeData.szFileName, 0,
												0, (ulong)FileTreeData.lDriveType, FileTreeData.szTitleData, (ulong)FileTreeData.lFileSize, 
												System.DateTime.Now, true, false);
				// For these series, data on drive 0 is counted against program memory using its
				// own file size. The other kinds get their size from SetProgramMemorySize.
				if ((4 == CpuSeriesInformation || 5 == CpuSeriesInformation) && (0 == FileTreeData.lDriveType))
				{
					TreeItemData.programMemorySize = (long)TreeItemData.size;
				}
			}
			// モーション制御ソフト
			else if (TreeItemKind.MotionUnit == ItemKind)
			{
				TreeItemData = new FileTreeItemData(false, ItemKind, FileTreeData.szFileName, 0,
												0, (ulong)FileTreeData.lDriveType, FileTreeData.szTitleData, (ulong)FileTreeData.lFileSize, 
												System.DateTime.Now, true, false);
				if ((4 == CpuSeriesInformation || 5 == CpuSeriesInformation) && (0 == FileTreeData.lDriveType))
				{
					TreeItemData.programMemorySize = (long)TreeItemData.size;
				}
			}
			// その他
			else
			{
				// Other kinds get an element ID from CreateDetailDataElement, which can create a
				// project or user entity element, and a timestamp from the packed date and time
				// words.
				TreeItemData = new FileTreeItemData(false, ItemKind, FileTreeData.szFileName, 0,
												CreateDetailDataElement(ItemKind, FileTreeData.szFileName), (ulong)FileTreeData.lDriveType, FileTreeData.szTitleData, (ulong)FileTreeData.lFileSize,
												CreateDateTime(nYear, nMonth, nDay, nHour, nMinute, nSecond), true, false);
				// Uses the drive 0 list read in CreateFileTreeList to fill the program memory size
				// of this item.
				SetProgramMemorySize(FileTreeData, PLCDataOnProgramMemory, ref TreeItemData);
			}

			return TreeItemData;
		}

		/// <summary>
		/// Detailとして必要な要素を取得し, IDを戻します
		/// </summary>
		/// <param name="Kind">項目の種類</param>
		/// <param name="szFileName">データ名</param>
		public ulong CreateDetailDataElement(TreeItemKind Kind, string szFileName)
		{
			// By default the element goes under the User root with user-side folder types, named
			// after the file.
			string szRootName = "User";
			uint FunctionsFolderType = Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.FunctionsFolder;
			uint OnlineOperationDlgFolderType = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder;
			uint type = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.Types.DeviceCommentSettingData;
			// Global device comments always use one fixed element name under the project root.
			// Local comments keep the file name.
			if (Kind == TreeItemKind.GlobalDeviceComment)
			{
				// All global device comment rows share one element name, so they all map to the
				// same element ID.
				szFileName = "Global_DeviceCommentSetting";
				szRootName = "Project";
				FunctionsFolderType = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types.FunctionsFolder;
				OnlineOperationDlgFolderType = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder;
				type = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.DeviceCommentSettingData;
			}
			else if (Kind == TreeItemKind.LocalDeviceComment)
			{
				szRootName = "Project";
				FunctionsFolderType = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types.FunctionsFolder;
				OnlineOperationDlgFolderType = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder;
				type = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.DeviceCommentSettingData;
			}
			// Returns the ID of the found or created element, or 0 when creation returns null.
			return GetDetailElementID(szRootName, szFileName, FunctionsFolderType, OnlineOperationDlgFolderType, type);
		}

		public ulong GetDetailElementID(String rootName, string szDataName, uint functionsFolderType, uint onlineOperationDlgFolderType, uint type)
		{
			// Stays 0 only when the named element is missing and CreateElement returns null.
			ulong uData = 0;
			EntityProvider entryProvider = new EntityProvider();

			// A missing dialog folder is created. The element is found by name or created, and 0
			// is returned only if creation fails.
			IRoot Root = entryProvider.FindRoot(rootName);
			// The functions folder must already exist under the given root, while the dialog
			// folder below it is created on demand.
			IElement UserFunctionFolder = Root.FindFirstDescendant(functionsFolderType);
			IElement parentFolder = UserFunctionFolder.FindFirstChild(onlineOperationDlgFolderType);
			if (null == parentFolder)
			{
				parentFolder = entryProvider.CreateElement(onlineOperationDlgFolderType, "OnlineOperationDlgFolder", UserFunctionFolder);
			}

			//すでにあるか？
			IElement FindElement = parentFolder.FindChild(szDataName);
			if (null == FindElement)
			{	// ないため, 生成する
				IElement pElement = entryProvider.CreateElement(type, szDataName, parentFolder);
				if (null != pElement)
				{
					uData = pElement.Id;
				}
			}
			else
			{	// すでにあります
				uData = FindElement.Id;
			}
			return uData;
		}

		/// <summary>
		/// 指定したツリーの全展開・全格納を切り替える
		/// </summary>
		public override void ChangeTreeState(int iVerifyType)
		{
			// bSited1 covers the project tree and bSited2 the target tree. Both are computed, but
			// only the one chosen by iVerifyType is used.
			bool bSited1 = false;
			bool bSited2 = false;

			// ツリーの展開状態を取得する
			for (int i = 0; i < this.treeGridView_VerifyProject.Nodes[0].Nodes.Count; i++)
			{
				// Any expanded group makes the toggle collapse that tree; otherwise it expands.
				if (this.treeGridView_VerifyProject.Nodes[0].Nodes[i].IsSited) bSited1 = true;
			}
			// The same scan for the target tree, without stopping at the first match.
			for (int i = 0; i < this.treeGridView_VerifySeq.Nodes[0].Nodes.Count; i++)
			{
				if (this.treeGridView_VerifySeq.Nodes[0].Nodes[i].IsSited) bSited2 = true;
			}
			// iVerifyType 0 toggles the project tree. Any other value toggles the target tree.
			if (0 == iVerifyType)
			{
				if (bSited1)
				{
					CollapseAll(this.treeGridView_VerifyProject);
				}
				else
				{
					ExpandAll(this.treeGridView_VerifyProject);
				}
			}
			else
			{
				if (bSited2)
				{
					CollapseAll(this.treeGridView_VerifySeq);
				}
				else
				{
					ExpandAll(this.treeGridView_VerifySeq);
				}
			}
		}

		/// <summary>
		/// 両ツリーの展開状態を切り替える
		/// </summary>
		/// <remarks>
		/// いずれのツリーも格納されていない場合は全展開します。
		/// </remarks>
		public override void ChangeTreeState()
		{
			// Unlike the one-tree version, each scan stops at the first group that is set.
			bool bSited1 = false;
			bool bSited2 = false;

			// ツリーの展開状態を取得する
			for (int i = 0; i < this.treeGridView_VerifyProject.Nodes[0].Nodes.Count; i++)
			{
				if (this.treeGridView_VerifyProject.Nodes[0].Nodes[i].IsSited)
				{
					bSited1 = true;
					break;
				}
			}
			for (int i = 0; i < this.treeGridView_VerifySeq.Nodes[0].Nodes.Count; i++)
			{
				if (this.treeGridView_VerifySeq.Nodes[0].Nodes[i].IsSited)
				{
					bSited2 = true;
					break;
				}
			}
			// Expands both trees only when neither has an expanded group. Otherwise each tree with
			// an expanded group collapses.
			if (!bSited1 && !bSited2)
			{
				// Both trees are expanded together so that they stay in the same state.
				ExpandAll(this.treeGridView_VerifyProject);
				ExpandAll(this.treeGridView_VerifySeq);
				return;
			}
			if (bSited1)
			{
				CollapseAll(this.treeGridView_VerifyProject);
			}
			if (bSited2)
			{
				CollapseAll(this.treeGridView_VerifySeq);
			}
		}

		#region Do
		/// <summary>
		/// ベリファイを実行します。
		/// </summary>
		/// <param name="stPcReadWriteItemDataListPro">プロジェクト側の選択情報</param>
		/// <param name="stPcReadWriteItemDataListSeq">ターゲット側の選択情報</param>
		/// <param name="Handle">親ウィンドウのハンドル</param>
		private uint Do(PcReadWriteItemDataList stPcReadWriteItemDataListPro, 
			PcReadWriteItemDataList stPcReadWriteItemDataListSeq, IntPtr Handle)
		{
			// Both selection results start as failure, so an empty item list counts as nothing
			// selected.
			uint ulSeqCheck = (uint)PLCOpeResult.PcOpe_Fail;
			uint ulProCheck = (uint)PLCOpeResult.PcOpe_Fail;
			uint ulRet = (uint)PLCOpeResult.PcOpe_Fail;
			bool bEffectCtrlDevices = false;
			uint nEffectCtrlDevicesTarget = 0;
			ulong CheckData = 0;

			IHWInfoProvider Info;
			ServiceProvider Provider = new ServiceProvider();
			Provider.ProvideService(out Info);
			// The series value is used only to map drive 4 to 0 for the security check target.
			int CpuSeriesInformation = Info.GetSupportInfo(1, 26300);

			// ターゲット側の選択チェック
			for (int i = 0; i < stPcReadWriteItemDataListSeq.ItemDataList.Count; i++)
			{
				// Only checked items count. Without at least one checked item on each side, Do
				// returns NOT_EXECUTE_VERIFY.
				if (true == stPcReadWriteItemDataListSeq.ItemDataList[i].Cheked)
				{
					ulSeqCheck = (uint)PLCOpeResult.PcOpe_Success;
					// セキュリティ情報の確認が必要なデータ
					if ((5 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (48 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (16 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (49 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (36 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (50 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (13 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (43 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (46 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (9 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (41 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (23 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (21 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind))
					{
						// Any checked item of the listed kinds requires the security check. The
						// drive of the last such item in the list is the one checked. Example:
						// matching items on drives 4 then 2 give target 2.
						bEffectCtrlDevices = true;
						nEffectCtrlDevicesTarget = stPcReadWriteItemDataListSeq.ItemDataList[i].DriveNo;

						if ((4 == CpuSeriesInformation) || (5 == CpuSeriesInformation))
						{
							// On series 4/5, CPU drive 4 is passed to the security check as 0.
							if (4 == nEffectCtrlDevicesTarget)
							{
								// CPUメモリ
								nEffectCtrlDevicesTarget = 0;
							}
						}
					}

					// A smaller subset of the same kinds sets CheckData to 4 before the security
					// check, which can also update it.
					if ((5 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (48 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (16 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (49 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (36 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (50 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (13 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (43 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind)
							|| (46 == stPcReadWriteItemDataListSeq.ItemDataList[i].Kind))
					{
						// CheckData is passed by reference to CheckSecurityInfoRead, which
						// receives 4 when any item of the shorter kind list is checked and 0
						// otherwise.
						CheckData = 4;
					}
				}
			}

			// プロジェクト側の選択チェック
			for (int i = 0; i < stPcReadWriteItemDataListPro.ItemDataList.Count; i++)
			{
				// The project list only needs one checked item. Its kinds do not affect the
				// security check.
				if (true == stPcReadWriteItemDataListPro.ItemDataList[i].Cheked)
				{
					ulProCheck = (uint)PLCOpeResult.PcOpe_Success;
				}
			}


			// セキュリティ情報の確認
			if (bEffectCtrlDevices)
			{
				uint nSafetyResult = (uint)PLCOpeResult.PcOpe_Fail;

				// A single security check covers all checked target items, using the one drive
				// target chosen above.
				nSafetyResult = m_pcReadWriteCtrl.CheckSecurityInfoRead(nEffectCtrlDevicesTarget, "", false, true, ref CheckData);
				if ((uint)PLCOpeResult.PcOpe_Success != nSafetyResult)
				{
					if ((uint)PLCOpeResult.PLC_OPE_APP_ERROR == nSafetyResult)
					{	// 詳細なエラー情報を保持する
						// The detail code is read right after the failed call, so doButtonMain can
						// show it with the app error message.
						m_ulLastFailedAppError = m_pcReadWriteCtrl.GetLastAppErrorCode();
					}
					// A failed security check stops the verify. For app errors the detail code is
					// kept so doButtonMain can display it.
					return nSafetyResult;
				}
			}

			// 両方のツリーで選択されている場合, ベリファイ実行
			if (((uint)PLCOpeResult.PcOpe_Success == ulSeqCheck) && ((uint)PLCOpeResult.PcOpe_Success == ulProCheck))
			{
				// The memory card check, duplicate-file check and verify happen in this order.
				// Each non-OK result stops the chain and is returned.
				ulRet = base.CheckSDMemoryCard(stPcReadWriteItemDataListSeq, Mode.Verify);
				// Each later step runs only while the previous one returned success. The memory
				// card check result is returned unchanged if it fails.
				if ((uint)PLCOpeResult.PcOpe_Success == ulRet)
				{
					if (null != m_OnlineSelectTreeList)
					{
						m_OnlineSelectTreeList.Clear();
					}
					// The target list is reordered before the duplicate check and the verify use
					// it.
					SortLastItem(stPcReadWriteItemDataListSeq);
					// ファイル重複の判定
					int n = 0;

					// The duplicate check runs after the target list is reordered and before
					// PLCVerify.
					ulRet = SetDuplexFileList(ref n);

					if ((uint)PLCOpeResult.PcOpe_Success != ulRet)
					{	//処理禁止エラー
						return ulRet;
					}

					// The verify receives both selection lists and the owner window handle passed
					// in from doButtonMain.
					ulRet = m_pcReadWriteCtrl.PLCVerify(stPcReadWriteItemDataListPro, stPcReadWriteItemDataListSeq, Handle);
					if ((uint)PLCOpeResult.PLC_OPE_APP_ERROR == ulRet)
					{	// 詳細なエラー情報を保持する
						// As with the security check, the detail code is kept for doButtonMain's
						// app error message.
						m_ulLastFailedAppError = m_pcReadWriteCtrl.GetLastAppErrorCode();
					}
				}
			}
			else
			{
				// ベリファイを実行するには両方のツリーでファイルを選択する必要がある
				ulRet = (uint)PLCOpeResult.PLC_OPE_NOT_EXECUTE_VERIFY;
			}
			// Returns the verify result, the first failing pre-check code, or the not-executed
			// code when either side had nothing checked.
			return ulRet;
		}
		#endregion

		/// <summary>
		/// お気に入りの選択状態を反映します
		/// </summary>
		protected override void btn_Favorite_Click(object sender, EventArgs e)
		{
			// The 15 slots start as null and are filled by GetFavoriteItemModel. Returning with no
			// changes when the array comes back null keeps both trees untouched.
			CheckBox[] checkBox = new CheckBox[15];
			m_pcReadWriteCtrl.GetFavoriteItemModel(ref checkBox);
			if (null == checkBox)
			{
				// 画面のアイテム表示状態が取得できない
				return;
			}
			// Stays false when the target has no row with image index 11, which lets the extra CPU
			// check below run.
			bool bSDMemory = false;
			// The target tree is handled first through the base favorite logic. GridData then
			// still points at the target tree for the SD scan below.
			this.m_btn_Favorite_VerifySeq_Click(sender, e);
			for (int i = 0; i < this.treeGridView_VerifySeq.Nodes[0].Nodes.Count; i++)
			{
				for (int j = 0; j < this.GridData.Nodes[0].Nodes[i].Nodes.Count; j++)
				{
					// Image index 11 marks the row whose SD checkbox state is recorded before the
					// project tree is changed. Its column 3 value must be non-null for the cast.
					if (11 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
					{
						//変更前のメモリカードの有効/無効をとっておく
						bSDMemory = (bool)this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[3].Value;
					}
				}
			}
			// The switch to the project grid must come before DoChangeCheckState and the group
			// loop, which act on GridData.
			GridData = this.treeGridView_VerifyProject;
			// The project CPU column is cleared first, then favorite groups are checked again.
			DoChangeCheckState(2, false, this.GridData.Nodes[0]);

			// One LoopCheckList is shared by every group and row processed in this click.
			Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopCheckList = new Dictionary<TreeItemKind, Queue<FolderFilePair>>();
			// 木構造を探索
			for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
			{
				// Each favorite slot is converted to a kind. A first-level group is checked only
				// when the slot is on, the group's image index equals that kind, and its CPU cell
				// is still false.
				for (int nItemID = 0; nItemID < checkBox.Count(); nItemID++)
				{
					if ((checkBox[nItemID].Checked == true) && ((int)m_pcReadWriteCtrl.ConvertTreeIndex(nItemID) == this.GridData.Nodes[0].Nodes[i].ImageIndex)
							&& !((bool)this.GridData.Nodes[0].Nodes[i].Cells[2].Value))
					{
						// The CPU column is checked first, then the fixed-condition check runs on
						// the same group with the same LoopCheckList.
						ChangeCheckStateCPU(2, GridData.Nodes[0].Nodes[i], LoopCheckList);
						FixedConditionCheck(2, GridData.Nodes[0].Nodes[i], LoopCheckList);
						// If the target SD box was not checked, the row with image 11 inside group
						// 6 is also checked in the CPU column.
						if ((true != bSDMemory) && (6 == this.GridData.Nodes[0].Nodes[i].ImageIndex))
						{
							for (int j = 0; j < this.GridData.Nodes[0].Nodes[i].Nodes.Count; j++)
							{
								if (11 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
								{
									ChangeCheckStateCPU(2, GridData.Nodes[0].Nodes[i].Nodes[j], LoopCheckList);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// ツリーを開く・全て閉じるを行います
		/// </summary>
		protected override void btn_TreeOpen_Click(object sender, EventArgs e)
		{
			// The tab-level toggle works on both trees at once, while the target-only toggle uses
			// ChangeTreeState(1).
			ChangeTreeState();
		}

		/// <summary>
		/// 全て選択をする処理を行います
		/// </summary>
		protected override void btn_AllChoice_Click(object sender, EventArgs e)
		{
			bool bSDMemory = false;
			// The target tree is fully selected first through the base logic, which leaves
			// GridData on the target tree for the SD scan.
			this.m_btn_AllChoice_VerifySeq_Click(sender, e);
			for (int i = 0; i < this.treeGridView_VerifySeq.Nodes[0].Nodes.Count; i++)
			{
				for (int j = 0; j < this.GridData.Nodes[0].Nodes[i].Nodes.Count; j++)
				{
					if (11 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
					{
						//変更前のメモリカードの有効/無効をとっておく
						bSDMemory = (bool)this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[3].Value;
					}
				}
			}
			// From here on DoAllChoice and the loop act on the project grid.
			GridData = this.treeGridView_VerifyProject;
			// After everything is selected, the row with image 11 in group 6 is checked again if
			// the target SD box was not checked.
			DoAllChoice(true, 2, false);


			for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
			{
				if ((true != bSDMemory) && (6 == this.GridData.Nodes[0].Nodes[i].ImageIndex))
				{
					for (int j = 0; j < this.GridData.Nodes[0].Nodes[i].Nodes.Count; j++)
					{
						if (11 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
						{
							// A new LoopCheckList is made for each matching row, unlike the
							// favorite handler, which shares one for the whole pass.
							Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopCheckList = new Dictionary<TreeItemKind, Queue<FolderFilePair>>();
							ChangeCheckStateCPU(2, GridData.Nodes[0].Nodes[i].Nodes[j], LoopCheckList);
						}
					}
				}
			}
			// Only this handler calls UpdateSavedState after changing the checks.
			UpdateSavedState();
		}

		/// <summary>
		/// 全て解除をする処理を行います
		/// </summary>
		protected override void btn_AllDelete_Click(object sender, EventArgs e)
		{
			// GridData must point at the project tree before the base clear, then at the target
			// tree.
			GridData = this.treeGridView_VerifyProject;
			// The project tree is cleared first, then the target tree through the Seq handler,
			// which points GridData at the target before calling the same base clear.
			base.btn_AllDelete_Click(sender, e);
			this.m_btn_AllDelete_VerifySeq_Click(sender, e);
		}

		/// <summary>
		/// Each of these four handlers points GridData at the target tree before calling the base
		/// behaviour, so the base code acts on that tree.
		/// </summary>
		private void m_btn_Favorite_VerifySeq_Click(object sender, EventArgs e)
		{
			GridData = this.treeGridView_VerifySeq;
			base.btn_Favorite_Click(sender, e);
		}

		private void m_btn_TreeOpen_VerifySeq_Click(object sender, EventArgs e)
		{
			GridData = this.treeGridView_VerifySeq;
			// Toggles only the target tree, using its expansion state alone.
			ChangeTreeState(1);
		}

		private void m_btn_AllChoice_VerifySeq_Click(object sender, EventArgs e)
		{
			GridData = this.treeGridView_VerifySeq;
			base.btn_AllChoice_Click(sender, e);
		}

		private void m_btn_AllDelete_VerifySeq_Click(object sender, EventArgs e)
		{
			GridData = this.treeGridView_VerifySeq;
			base.btn_AllDelete_Click(sender, e);
		}

		/// <summary>
		/// ベリファイダイアログ　システムパラメータツリーを作成します
		/// </summary>
		/// <param name="bSafety">安全ツリーかどうか</param>
		/// <param name="ParameterNode">Treeの起点に当たるTreeNode</param>
		/// <param name="listFileTree">データリストのデータです</param>
		private void CreateVerifySystemParameterTree(bool bSafety, TreeGridNode ParameterNode, List<FileTreeItemData> listFileTree)
		{
			// Normal trees always list SystemParameter items. Safety trees may list a safety kind
			// instead.
			TreeItemKind Kind = TreeItemKind.SystemParameter;
			if (bSafety)
			{
				foreach (FileTreeItemData item in listFileTree)
				{
					// In a safety tree, the first safety system or safety CPU parameter found
					// decides which kind is listed. If none is found, the normal system parameter
					// is used.
					if (item.Kind == TreeItemKind.SafetySystemParameter || item.Kind == TreeItemKind.SafetyCpuParameter)
					{
						Kind = item.Kind;
						break;
					}
				}
			}
			// The target-side builder is used for both trees, so the checkbox column follows each
			// item's drive number.
			CreateVerifySeqParameterTree(Kind, ParameterNode, listFileTree, false);
		}

		/// <summary>
		/// ベリファイダイアログ　ユニットパラメータツリーを作成します
		/// </summary>
		/// <param name="bSafety">安全ツリーかどうか</param>
		/// <param name="ParameterNode">Treeの起点に当たるTreeNode</param>
		/// <param name="listFileTree">データリストのデータです</param>
		private void CreateVerifyUnitParameterTree(bool bSafety, TreeGridNode ParameterNode, List<FileTreeItemData> listFileTree)
		{
			// Safety trees switch to SafetyUnitParameter only when such an item exists in the
			// list.
			TreeItemKind Kind = TreeItemKind.UnitParameter;
			if (bSafety)
			{
				foreach (FileTreeItemData item in listFileTree)
				{
					if (item.Kind == TreeItemKind.SafetyUnitParameter)
					{
						Kind = item.Kind;
						break;
					}
				}
			}
			// As with system parameters, the target-side builder places the checkbox by drive
			// number.
			CreateVerifySeqParameterTree(Kind, ParameterNode, listFileTree, false);
		}

		/// <summary>
		/// 画面下のお気に入りボタン文字列を変更する
		/// </summary>
		internal override void UpdateFavoriteBtnNameSeq(string FavofiteBtnName)
		{
			// The target favorite button is hidden, but its text is still kept up to date.
			this.m_btn_Favorite_VerifySeq.Text = FavofiteBtnName;
		}

		/// <summary>
		/// ターゲットメモリのファイル情報を取得し、ファイル一覧に設定します。
		/// </summary>
		/// <param name="ownOther">
		///		true:自局CPU読出
		///		false:他局ユニット読出
		///	</param>
		protected override uint SetFileTreeList(bool ownOther)
		{
			// Fills m_fileListOwn when ownOther is true and m_fileListOther otherwise, each time
			// with a fresh list. The tree title it gets back is not returned.
			uint ulRet = 0;
			// plcFileList is passed as null, so these lists are read without a cached file list.
			Dictionary<int, ReadPLCFileTreeViewData> plcFileList = null;
			String szTreeTitle = "";  //木構造用題名（ターゲットメモリ）
			if (ownOther)
			{   // 「自局CPUユニットのファイル情報」ツリーデータを作ります
				m_pcReadWriteCtrl.m_fileListOwn = new List<FileTreeItemData>();
				ulRet = this.CreateFileTreeList(plcFileList, ref this.m_pcReadWriteCtrl.m_fileListOwn, ref szTreeTitle);
			}
			else
			{
				m_pcReadWriteCtrl.m_fileListOther = new List<FileTreeItemData>();
				ulRet = this.CreateFileTreeList(plcFileList, ref this.m_pcReadWriteCtrl.m_fileListOther, ref szTreeTitle);
			}
			return ulRet;
		}

		/// <summary>
		/// プロジェクト側の簡易モーション制御データ，モーション制御ソフトのツリーを作成します。
		/// </summary>
		private void CreateVerifyProjectUnitDataTree(TreeGridNode ParameterNode, List<FileTreeItemData> listFileTree)
		{
			// Collects simple motion items, with extended ones relabelled as SimpleMotion,
			// together with motion unit items into one list for the group below.
			List<FileTreeItemData> list = new List<FileTreeItemData>();
			foreach (FileTreeItemData item in listFileTree)
			{
				// The extended simple motion kind is merged under SimpleMotion so both appear in
				// one group.
				if (TreeItemKind.SimpleMotion == item.Kind || TreeItemKind.SimpleMotionEx == item.Kind)
				{
					FileTreeItemData tmpItem = item;
					if (TreeItemKind.SimpleMotionEx == item.Kind)
					{
						tmpItem.Kind = TreeItemKind.SimpleMotion;
					}
					list.Add(tmpItem);
				}
				else if (TreeItemKind.MotionUnit == item.Kind)
				{
					FileTreeItemData tmpItem = item;
					list.Add(tmpItem);
				}
			}
			// The group node is created only when at least one item was collected, so no empty
			// unit data group appears.
			if (0 < list.Count)
			{
				string szName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_UNID);
				TreeGridNode node = ParameterNode.Nodes.Add(null, szName, null, null, null, null, null, null, null);
				// The project-side group has a CPU checkbox, while the target-side group has an
				// Intelli checkbox instead.
				node.Cells[2] = CreateItemCheckBox(false);
				node.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
				node.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
				node.Cells[1].Style.Font = new Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold);
				// Both unit data groups use image index 56, which ChangeDispItem compares with
				// converted kinds.
				node.ImageIndex = 56;
				// Only SimpleMotion items are added to this group, so motion unit entries
				// collected above do not appear as rows here.
				CreateVerifyProjectParameterTree(TreeItemKind.SimpleMotion, node, list, false);
			}
		}

		/// <summary>
		/// ターゲット側の簡易モーション制御データ,モーション制御ソフトのツリーを作成します。
		/// </summary>
		private void CreateVerifySeqUnitDataTree(TreeGridNode ParameterNode, List<FileTreeItemData> listFileTree)
		{
			foreach (FileTreeItemData item in listFileTree)
			{
				// One group node at most: the loop stops after the first matching item, and the
				// group then lists all simple motion items.
				if (TreeItemKind.SimpleMotion == item.Kind || TreeItemKind.MotionUnit == item.Kind)
				{
					// The group is created only when a simple motion or motion unit item exists.
					// The builder below receives the full file list and adds only the SimpleMotion
					// items.
					string szName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_ITEM_LABEL_UNID);					TreeGridNode node = ParameterNode.Nodes.Add(null, szName, null, null, null, null, null, null, null);
					// The target unit data group's only checkbox is in the Intelli column.
					node.Cells[4] = CreateItemCheckBox(false);
					node.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
					node.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
					node.Cells[1].Style.Font = new Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold);
					node.ImageIndex = 56;
					// Passing true would give the group a Detail button, but SimpleMotion rows
					// clear that request and get their own Detail buttons.
					CreateVerifySeqParameterTree(TreeItemKind.SimpleMotion, node, listFileTree, true);
					break;
				}
			}
		}

		protected override uint CreateFileTreeList(Dictionary<int, ReadPLCFileTreeViewData> plcFileList, ref List<FileTreeItemData> Seqlist, ref string szTreeTitle)
		{
			// The series value decides whether the drive 0 list is merged and whether calculation
			// profile items are added.
			int CpuSeriesInformation = m_pcReadWriteCtrl.GetSupportInfo(1, 26300);

			// Carries the result through the chain. Each read runs only if every earlier step
			// returned success.
			uint ulRet = 0;

			string szCpuName = "";
			// Passed with nCount 1 to NeoWhoAreYou, which fills the CPU name used as the tree
			// title.
			int nCount = 1;
			uint ulSeriesID = 0;

			// FileTree collects everything to display. The other lists hold per-drive reads before
			// they are merged, and nBuf keeps the drive 0 list for program memory sizes.
			ReadPLCFileTreeViewData FileTree = new ReadPLCFileTreeViewData();		// 表示対象の全ファイル
			FileTree.FileList = new List<ReadPLCFileData>();
			ReadPLCFileTreeViewData CPUFileTree = new ReadPLCFileTreeViewData();
			CPUFileTree.FileList = new List<ReadPLCFileData>();
			ReadPLCFileTreeViewData SDFileTree = new ReadPLCFileTreeViewData();
			SDFileTree.FileList = new List<ReadPLCFileData>();
			ReadPLCFileTreeViewData Nin_FileTree = new ReadPLCFileTreeViewData();
			Nin_FileTree.FileList = new List<ReadPLCFileData>();
			ReadPLCFileTreeViewData nBuf = new ReadPLCFileTreeViewData();
			nBuf.FileList = new List<ReadPLCFileData>();

			// CPU名を取得
			ulRet = m_pcReadWriteCtrl.NeoWhoAreYou(ref szCpuName, nCount, ref ulSeriesID);
			// When the name lookup fails, nothing is read, and the failure block below sets the
			// fallback title.
			if ((uint)PLCOpeResult.PcOpe_Success == ulRet)
			{

				// CPUメモリのファイル一覧情報を取得
				ulRet = m_pcReadWriteCtrl.GetPLCFileList(4, ref CPUFileTree, plcFileList);
				// CPU memory is drive 4. Its entries are adjusted by CheckCpuSystemParameterExist
				// and then merged in their original order.
				if ((uint)PLCOpeResult.PcOpe_Success == ulRet)
				{
					CheckCpuSystemParameterExist(ref CPUFileTree);
					for (int i = 0; i < CPUFileTree.FileList.Count; i++)
					{
						FileTree.FileList.Add(CPUFileTree.FileList[i]);
					}
				}

				// メモリーカードのファイル一覧情報を取得
				if ((uint)PLCOpeResult.PcOpe_Success == ulRet)
				{
					// Memory card entries come from drive 3.
					ulRet = m_pcReadWriteCtrl.GetPLCFileList(3, ref SDFileTree, plcFileList);
					if ((uint)PLCOpeResult.PcOpe_Success == ulRet)
					{
						for (int i = 0; i < SDFileTree.FileList.Count; i++)
						{
							// Memory card entries are relabelled as drive type 4 before merging,
							// so they are placed by the same drive rule as CPU memory entries.
							SDFileTree.FileList[i].lDriveType = 4;
							FileTree.FileList.Add(SDFileTree.FileList[i]);
						}

						// nBuf is read whatever this call returns. It is also passed to
						// CreateTreeItem later as the program memory contents, so it stays empty
						// if this branch is not reached.
						m_pcReadWriteCtrl.GetPLCFileList(0, ref nBuf, plcFileList);

						// Only series 4 and 5 merge drive 0 entries into the displayed list. Other
						// series use nBuf only for program memory sizes.
						if (4 == CpuSeriesInformation || 5 == CpuSeriesInformation)
						{
							for (int i = 0; i < nBuf.FileList.Count; i++)
							{
								// On series 4/5, type 32 entries are left out of the drive-0 list
								// before merging.
								if (32 != nBuf.FileList[i].usFileType)
								{
									FileTree.FileList.Add(nBuf.FileList[i]);
								}
							}
						}
					}
				}

				// 応用範囲外ユニットメモリのファイル一覧情報を取得
				if ((uint)PLCOpeResult.PcOpe_Success == ulRet)
				{
					// This sets m_bReady and m_bArea, which every later tree-building step reads
					// to decide whether the SD column (3) gets checkboxes. It must run before
					// CreateTree.
					ulRet = (uint)m_pcReadWriteCtrl.CheckMemCardInstall(out m_bReady, out m_bProtect, out m_bArea, out m_bUsing);
					if ((uint)PLCOpeResult.PcOpe_Success == ulRet)
					{
						if (m_bArea && m_bReady)
						{
							// Drive 2 is read only when the memory card area and ready flags are
							// both true.
							ulRet = m_pcReadWriteCtrl.GetPLCFileList(2, ref Nin_FileTree, plcFileList);
							if ((uint)PLCOpeResult.PcOpe_Success != ulRet)
							{
								// A failure reading this drive returns at once. It skips the title
								// and list handling below, so no tree items are added for this
								// call.
								return ulRet;
							}
							// The drive 2 list goes through the same system parameter adjustment
							// as CPU memory before merging.
							CheckCpuSystemParameterExist(ref Nin_FileTree);
							for (int i = 0; i < Nin_FileTree.FileList.Count; i++)
							{
								FileTree.FileList.Add(Nin_FileTree.FileList[i]);
							}
						}
					}
				}

				// システムモニタからの情報取得
				if ((uint)PLCOpeResult.PcOpe_Success == ulRet)
				{
					List<string> nameList;
					List<string> allList;
					// nameList holds the candidate names, and only those that IsSimpleMotion
					// accepts become tree entries.
					ulRet = m_pcReadWriteCtrl.GetSystemMonitorData(out nameList, out allList);
					if ((uint)PLCOpeResult.PcOpe_Success == ulRet)
					{
						// 簡易モーション制御データと判断されたものだけを抽出する
						ReadPLCFileTreeViewData MFileTree = new ReadPLCFileTreeViewData();
						MFileTree.FileList = new List<ReadPLCFileData>();
						for (int i = 0; i < nameList.Count; i++)
						{
							// Each accepted name becomes a new file entry appended after the drive
							// lists.
							if (m_pcReadWriteCtrl.IsSimpleMotion(nameList[i]))
							{
								ReadPLCFileData MData = new ReadPLCFileData();
								MData.lDriveType = 1;
								MData.szFileName = nameList[i].Trim(new char[] { '\0' });
								// Entries from the system monitor are added as drive 1, type 37,
								// with an empty title. Embedded NUL characters are trimmed from
								// the name first.
								MData.usFileType = 37;
								MData.szTitleData = "";
								MFileTree.FileList.Add(MData);
							}
						}
						for (int i = 0; i < MFileTree.FileList.Count; i++)
						{
							FileTree.FileList.Add(MFileTree.FileList[i]);
						}
					}
					// The CPU name becomes the title whenever the earlier reads succeeded. If the
					// monitor read failed, the failure block below replaces it.
					szTreeTitle = szCpuName;
					FileTree.szCpuName = szCpuName;
				}
			}

			// メッセージ
			if ((uint)PLCOpeResult.PcOpe_Success != ulRet)
			{
				// Any failure replaces the title with the not-existent text and empties the merged
				// list, so no items are added below.
				szTreeTitle = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_NOT_EXISTENT_TREE);
				FileTree.FileList.Clear();
			}

			// 項目追加
			for (int i = 0; i < FileTree.FileList.Count; i++)
			{
				// Entries of type 58 are shown under a fixed resource name instead of their file
				// name.
				if (58 == FileTree.FileList[i].usFileType)
				{
					// The renaming happens before CreateTreeItem, so the element lookup and the
					// displayed name both use the resource text.
					FileTree.FileList[i].szFileName = m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_ONLINE_OPERATION_DLG_PLC_DATA_OPERATION_WRITE_TAB_TARGET_DEVICE_COMMENT);
				}
				// Each entry is converted with the drive 0 list, which CreateTreeItem uses for
				// program memory sizes.
				Seqlist.Add(CreateTreeItem(FileTree.FileList[i], nBuf.FileList));
			}
			// デバイスメモリのダミー項目
			if ((uint)PLCOpeResult.PcOpe_Success == ulRet)
			{
				// The dummy device memory item and the calculation profile items are only added on
				// success. They go after the real files.
				FileTreeItemData TreeItemData = (FileTreeItemData)CallMethodInvoke(new Func<FileTreeItemData>(CreateTreeDevMemItem));
				// The dummy device memory item goes after all real file items.
				Seqlist.Add(TreeItemData);
			}

			// 演算処理プロファイルの項目
			if (((uint)PLCOpeResult.PcOpe_Success == ulRet) && (5 == CpuSeriesInformation))
			{

				// Calculation profile items are added only for series 5, even though the tree
				// builders show calculation profile folders for series 4 as well.
				List<FileTreeItemData> TargetItemData = null;
				if (CreateTreeCalcProfileItem(4, out TargetItemData))
				{
					// Profile items from drive 4 are appended only when CreateTreeCalcProfileItem
					// returns true.
					Seqlist.AddRange(TargetItemData);
				}

				// The second profile read is for drive 2 and is limited to the same SD-ready
				// condition used elsewhere.
				if (((uint)PLCOpeResult.PcOpe_Success == ulRet) && m_bArea && m_bReady)
				{
					List<FileTreeItemData> TargetItemData2 = null;
					if (CreateTreeCalcProfileItem(2, out TargetItemData2))
					{
						Seqlist.AddRange(TargetItemData2);
					}
				}

			}
			// Returns the first failing read result or success. Seqlist is only appended to and
			// never cleared here.
			return ulRet;
		}

		protected override void Dispose(bool disposing)
		{
			// Managed cleanup happens only for an explicit dispose while the container exists. The
			// finalizer path goes straight to the base.
			if (disposing && (components != null))
			{

				try
				{
					// The handlers are removed before the components are disposed. A failure to
					// remove them is ignored so that disposal always completes.
					this.treeGridView_VerifyProject.CellContentClick -= new DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
					this.treeGridView_VerifyProject.CellContentDoubleClick -= new DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
					this.treeGridView_VerifySeq.CellContentClick -= new DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
					this.treeGridView_VerifySeq.CellContentDoubleClick -= new DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
					this.treeGridView_VerifySeq.CellPainting -= new DataGridViewCellPaintingEventHandler(this.treeGridView_CellPainting);
				}
				catch (System.Exception)
				{
					//イベントハンドラの解除に失敗しても無視する。
				}
				// Disposing the container releases every component added to it.
				components.Dispose();
			}
			// The base dispose runs in both the managed and finalizer paths.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates both grids and the hidden target buttons and legend, taking the image list from
		/// ParentDialog. The target grid gets 10 columns plus a CellPainting handler. The project
		/// grid gets 11 columns with SD, Intelli, Detail, element ID and flag hidden. Both grids
		/// send content click and double click to treeGridView_CellContentClick, and
		/// ResourceDefinition later sets all visible texts.
		/// </summary>
		protected void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SuspendLayout();
			// ツリー項目のイメージリストは親ダイアログから取得する
			System.Windows.Forms.ImageList TreeItemImages = ParentDialog.GetTreeItemImages;
			//
			// m_btn_AllDelete_VerifySeq
			//
			this.m_btn_AllDelete_VerifySeq = new System.Windows.Forms.Button();
			this.m_btn_AllDelete_VerifySeq.Cursor = Cursors.Hand;
			this.m_btn_AllDelete_VerifySeq.Location = new System.Drawing.Point(576, 35);
			this.m_btn_AllDelete_VerifySeq.Name = "m_btn_AllDelete_VerifySeq";
			this.m_btn_AllDelete_VerifySeq.Size = new System.Drawing.Size(115, 25);
			this.m_btn_AllDelete_VerifySeq.TabIndex = 16;
			this.m_btn_AllDelete_VerifySeq.Text = "button8";
			this.m_btn_AllDelete_VerifySeq.UseVisualStyleBackColor = true;
			this.m_btn_AllDelete_VerifySeq.Click += new System.EventHandler(this.m_btn_AllDelete_VerifySeq_Click);
			this.m_btn_AllDelete_VerifySeq.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
			//
			// m_btn_AllChoice_VerifySeq
			//
			this.m_btn_AllChoice_VerifySeq = new System.Windows.Forms.Button();
			this.m_btn_AllChoice_VerifySeq.Cursor = Cursors.Hand;
			this.m_btn_AllChoice_VerifySeq.Location = new System.Drawing.Point(576, 6);
			this.m_btn_AllChoice_VerifySeq.Name = "m_btn_AllChoice_VerifySeq";
			this.m_btn_AllChoice_VerifySeq.Size = new System.Drawing.Size(115, 25);
			this.m_btn_AllChoice_VerifySeq.TabIndex = 14;
			this.m_btn_AllChoice_VerifySeq.Text = "button7";
			this.m_btn_AllChoice_VerifySeq.UseVisualStyleBackColor = true;
			this.m_btn_AllChoice_VerifySeq.Click += new System.EventHandler(this.m_btn_AllChoice_VerifySeq_Click);
			this.m_btn_AllChoice_VerifySeq.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
			//
			// m_btn_TreeOpen_VerifySeq
			//
			this.m_btn_TreeOpen_VerifySeq = new System.Windows.Forms.Button();
			this.m_btn_TreeOpen_VerifySeq.Cursor = Cursors.Hand;
			this.m_btn_TreeOpen_VerifySeq.Location = new System.Drawing.Point(420, 35);
			this.m_btn_TreeOpen_VerifySeq.Name = "m_btn_TreeOpen_VerifySeq";
			this.m_btn_TreeOpen_VerifySeq.Size = new System.Drawing.Size(150, 25);
			this.m_btn_TreeOpen_VerifySeq.TabIndex = 15;
			this.m_btn_TreeOpen_VerifySeq.Text = "button6";
			this.m_btn_TreeOpen_VerifySeq.UseVisualStyleBackColor = true;
			this.m_btn_TreeOpen_VerifySeq.Click += new System.EventHandler(this.m_btn_TreeOpen_VerifySeq_Click);
			this.m_btn_TreeOpen_VerifySeq.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
			//
			// m_btn_Favorite_VerifySeq
			//
			this.m_btn_Favorite_VerifySeq = new System.Windows.Forms.Button();
			this.m_btn_Favorite_VerifySeq.Cursor = Cursors.Hand;
			this.m_btn_Favorite_VerifySeq.Location = new System.Drawing.Point(420, 6);
			this.m_btn_Favorite_VerifySeq.Name = "m_btn_Favorite_VerifySeq";
			this.m_btn_Favorite_VerifySeq.Size = new System.Drawing.Size(150, 25);
			this.m_btn_Favorite_VerifySeq.TabIndex = 13;
			this.m_btn_Favorite_VerifySeq.Text = "button5";
			this.m_btn_Favorite_VerifySeq.UseVisualStyleBackColor = true;
			this.m_btn_Favorite_VerifySeq.Click += new System.EventHandler(this.m_btn_Favorite_VerifySeq_Click);
			this.m_btn_Favorite_VerifySeq.Font = new System.Drawing.Font("MS Shell Dlg 2", 8F);
			//
			// Column_VerifySeq_ItemImage
			//
			this.Column_VerifySeq_ItemImage = new System.Windows.Forms.DataGridViewImageColumn();
			this.Column_VerifySeq_ItemImage.HeaderText = "";
			this.Column_VerifySeq_ItemImage.Name = "Column_VerifySeq_ItemImage";
			this.Column_VerifySeq_ItemImage.ReadOnly = true;
			this.Column_VerifySeq_ItemImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifySeq_ItemImage.Visible = false;
			//
			// Column_VerifySeq_ItemName
			//
			this.Column_VerifySeq_ItemName = new AdvancedDataGridView.TreeGridColumn();
			this.Column_VerifySeq_ItemName.DefaultNodeImage = null;
			this.Column_VerifySeq_ItemName.HeaderText = "";
			this.Column_VerifySeq_ItemName.Name = "Column_VerifySeq_ItemName";
			this.Column_VerifySeq_ItemName.ReadOnly = true;
			this.Column_VerifySeq_ItemName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifySeq_ItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifySeq_ItemName.Width = 280;
			//
			// Column_VerifySeq_DriveCPU
			//
			this.Column_VerifySeq_DriveCPU = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_VerifySeq_DriveCPU.HeaderText = "";
			this.Column_VerifySeq_DriveCPU.Name = "Column_VerifySeq_DriveCPU";
			this.Column_VerifySeq_DriveCPU.ReadOnly = true;
			this.Column_VerifySeq_DriveCPU.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifySeq_DriveCPU.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifySeq_DriveCPU.Width = 50;
			//
			// Column_VerifySeq_DriveSD
			//
			this.Column_VerifySeq_DriveSD = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_VerifySeq_DriveSD.HeaderText = "";
			this.Column_VerifySeq_DriveSD.Name = "Column_VerifySeq_DriveSD";
			this.Column_VerifySeq_DriveSD.ReadOnly = true;
			this.Column_VerifySeq_DriveSD.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifySeq_DriveSD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifySeq_DriveSD.Width = 50;
			//
			// Column_VerifySeq_DriveIntelli
			//
			this.Column_VerifySeq_DriveIntelli = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_VerifySeq_DriveIntelli.HeaderText = "";
			this.Column_VerifySeq_DriveIntelli.Name = "Column_VerifySeq_DriveIntelli";
			this.Column_VerifySeq_DriveIntelli.ReadOnly = true;
			this.Column_VerifySeq_DriveIntelli.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifySeq_DriveIntelli.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifySeq_DriveIntelli.Width = 50;
			//
			// Column_VerifySeq_Detail
			//
			this.Column_VerifySeq_Detail = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_VerifySeq_Detail.HeaderText = "";
			this.Column_VerifySeq_Detail.Name = "Column_VerifySeq_Detail";
			this.Column_VerifySeq_Detail.ReadOnly = true;
			this.Column_VerifySeq_Detail.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifySeq_Detail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifySeq_Detail.Width = 75;
			//
			// Column_VerifySeq_Title
			//
			this.Column_VerifySeq_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_VerifySeq_Title.HeaderText = "";
			this.Column_VerifySeq_Title.Name = "Column_VerifySeq_Title";
			this.Column_VerifySeq_Title.ReadOnly = true;
			this.Column_VerifySeq_Title.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifySeq_Title.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifySeq_Title.Width = 130;
			//
			// Column_VerifySeq_Date  
			//
			this.Column_VerifySeq_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_VerifySeq_Date.HeaderText = "";
			this.Column_VerifySeq_Date.Name = "Column_VerifySeq_Date";
			this.Column_VerifySeq_Date.ReadOnly = true;
			this.Column_VerifySeq_Date.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifySeq_Date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifySeq_Date.Width = 120;
			//
			// Column_VerifySeq_Size
			//
			this.Column_VerifySeq_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_VerifySeq_Size.HeaderText = "";
			this.Column_VerifySeq_Size.Name = "Column_VerifySeq_Size";
			this.Column_VerifySeq_Size.ReadOnly = true;
			this.Column_VerifySeq_Size.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifySeq_Size.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifySeq_Size.Width = 170;
			//
			// column_VerifySeq_LocalDeviceFlg  
			//
			this.column_VerifySeq_LocalDeviceFlg = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.column_VerifySeq_LocalDeviceFlg.HeaderText = "";
			this.column_VerifySeq_LocalDeviceFlg.Name = "column_VerifySeq_LocalDeviceFlg";
			this.column_VerifySeq_LocalDeviceFlg.ReadOnly = true;
			this.column_VerifySeq_LocalDeviceFlg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.column_VerifySeq_LocalDeviceFlg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.column_VerifySeq_LocalDeviceFlg.Visible = false;
			//
			// treeGridView_VerifySeq
			//
			this.treeGridView_VerifySeq = new AdvancedDataGridView.TreeGridView();
			((System.ComponentModel.ISupportInitialize)(this.treeGridView_VerifySeq)).BeginInit();
			this.treeGridView_VerifySeq.AllowUserToAddRows = false;
			this.treeGridView_VerifySeq.AllowUserToDeleteRows = false;
			this.treeGridView_VerifySeq.AllowUserToResizeColumns = false;
			this.treeGridView_VerifySeq.AllowUserToResizeRows = false;
			this.treeGridView_VerifySeq.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.treeGridView_VerifySeq.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column_VerifySeq_ItemImage,
			this.Column_VerifySeq_ItemName,
			this.Column_VerifySeq_DriveCPU,
			this.Column_VerifySeq_DriveSD,
			this.Column_VerifySeq_DriveIntelli,
			this.Column_VerifySeq_Detail,
			this.Column_VerifySeq_Title,
			this.Column_VerifySeq_Date,
			this.Column_VerifySeq_Size,
			this.column_VerifySeq_LocalDeviceFlg});
			this.treeGridView_VerifySeq.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.treeGridView_VerifySeq.ImageList = TreeItemImages;
			this.treeGridView_VerifySeq.Location = new System.Drawing.Point(420, 72);
			this.treeGridView_VerifySeq.MultiSelect = false;
			this.treeGridView_VerifySeq.Name = "treeGridView_VerifySeq";
			this.treeGridView_VerifySeq.RowHeadersVisible = false;
			this.treeGridView_VerifySeq.Size = new System.Drawing.Size(537, 279);
			this.treeGridView_VerifySeq.TabIndex = 18;
			this.treeGridView_VerifySeq.CellContentClick += new DataGridViewCellEventHandler(treeGridView_CellContentClick);
			this.treeGridView_VerifySeq.CellContentDoubleClick += new DataGridViewCellEventHandler(treeGridView_CellContentClick);
			this.treeGridView_VerifySeq.CellPainting += new DataGridViewCellPaintingEventHandler(treeGridView_CellPainting);
			//
			// Column_VerifyPro_ItemImage
			//
			this.Column_VerifyPro_ItemImage = new System.Windows.Forms.DataGridViewImageColumn();
			this.Column_VerifyPro_ItemImage.HeaderText = "";
			this.Column_VerifyPro_ItemImage.Name = "Column_VerifyPro_ItemImage";
			this.Column_VerifyPro_ItemImage.ReadOnly = true;
			this.Column_VerifyPro_ItemImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifyPro_ItemImage.Visible = false;
			//
			// Column_VerifyPro_ItemName
			//
			this.Column_VerifyPro_ItemName = new AdvancedDataGridView.TreeGridColumn();
			this.Column_VerifyPro_ItemName.DefaultNodeImage = null;
			this.Column_VerifyPro_ItemName.HeaderText = "";
			this.Column_VerifyPro_ItemName.Name = "Column_VerifyPro_ItemName";
			this.Column_VerifyPro_ItemName.ReadOnly = true;
			this.Column_VerifyPro_ItemName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifyPro_ItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifyPro_ItemName.Width = 280;
			//
			// Column_VerifyPro_DriveCPU
			//
			this.Column_VerifyPro_DriveCPU = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_VerifyPro_DriveCPU.HeaderText = "";
			this.Column_VerifyPro_DriveCPU.Name = "Column_VerifyPro_DriveCPU";
			this.Column_VerifyPro_DriveCPU.ReadOnly = true;
			this.Column_VerifyPro_DriveCPU.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifyPro_DriveCPU.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifyPro_DriveCPU.Width = 50;
			//
			// Column_VerifyPro_DriveSD
			//
			this.Column_VerifyPro_DriveSD = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_VerifyPro_DriveSD.HeaderText = "";
			this.Column_VerifyPro_DriveSD.Name = "Column_VerifyPro_DriveSD";
			this.Column_VerifyPro_DriveSD.ReadOnly = true;
			this.Column_VerifyPro_DriveSD.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifyPro_DriveSD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifyPro_DriveSD.Visible = false;
			this.Column_VerifyPro_DriveSD.Width = 50;
			//
			// Column_VerifyPro_DriveIntelli
			//
			this.Column_VerifyPro_DriveIntelli = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_VerifyPro_DriveIntelli.HeaderText = "";
			this.Column_VerifyPro_DriveIntelli.Name = "Column_VerifyPro_DriveIntelli";
			this.Column_VerifyPro_DriveIntelli.ReadOnly = true;
			this.Column_VerifyPro_DriveIntelli.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifyPro_DriveIntelli.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifyPro_DriveIntelli.Visible = false;
			this.Column_VerifyPro_DriveIntelli.Width = 50;
			//
			// Column_VerifyPro_Detail
			//
			this.Column_VerifyPro_Detail = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_VerifyPro_Detail.HeaderText = "";
			this.Column_VerifyPro_Detail.Name = "Column_VerifyPro_Detail";
			this.Column_VerifyPro_Detail.ReadOnly = true;
			this.Column_VerifyPro_Detail.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifyPro_Detail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifyPro_Detail.Visible = false;
			//
			// Column_VerifyPro_Title
			//
			this.Column_VerifyPro_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_VerifyPro_Title.HeaderText = "";
			this.Column_VerifyPro_Title.Name = "Column_VerifyPro_Title";
			this.Column_VerifyPro_Title.ReadOnly = true;
			this.Column_VerifyPro_Title.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifyPro_Title.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifyPro_Title.Width = 130;
			//
			// Column_VerifyPro_Date
			//
			this.Column_VerifyPro_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_VerifyPro_Date.HeaderText = "";
			this.Column_VerifyPro_Date.Name = "Column_VerifyPro_Date";
			this.Column_VerifyPro_Date.ReadOnly = true;
			this.Column_VerifyPro_Date.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifyPro_Date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifyPro_Date.Width = 120;
			//
			// Column_VerifyPro_Size
			//
			this.Column_VerifyPro_Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_VerifyPro_Size.HeaderText = "";
			this.Column_VerifyPro_Size.Name = "Column_VerifyPro_Size";
			this.Column_VerifyPro_Size.ReadOnly = true;
			this.Column_VerifyPro_Size.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifyPro_Size.Width = 170;
			//
			// Column_VerifyPro_elementID
			//
			this.Column_VerifyPro_elementID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_VerifyPro_elementID.HeaderText = "";
			this.Column_VerifyPro_elementID.Name = "Column_VerifyPro_elementID";
			this.Column_VerifyPro_elementID.ReadOnly = true;
			this.Column_VerifyPro_elementID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_VerifyPro_elementID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Column_VerifyPro_elementID.Visible = false;
			//
			// column_VerifyPro_LocalDeviceFlg
			//
			this.column_VerifyPro_LocalDeviceFlg = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.column_VerifyPro_LocalDeviceFlg.HeaderText = "";
			this.column_VerifyPro_LocalDeviceFlg.Name = "column_VerifyPro_LocalDeviceFlg";
			this.column_VerifyPro_LocalDeviceFlg.ReadOnly = true;
			this.column_VerifyPro_LocalDeviceFlg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.column_VerifyPro_LocalDeviceFlg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.column_VerifyPro_LocalDeviceFlg.Visible = false;
			//
			// treeGridView_VerifyProject
			//
			this.treeGridView_VerifyProject = new AdvancedDataGridView.TreeGridView();
			((System.ComponentModel.ISupportInitialize)(this.treeGridView_VerifyProject)).BeginInit();
			this.treeGridView_VerifyProject.AllowUserToAddRows = false;
			this.treeGridView_VerifyProject.AllowUserToDeleteRows = false;
			this.treeGridView_VerifyProject.AllowUserToResizeColumns = false;
			this.treeGridView_VerifyProject.AllowUserToResizeRows = false;
			this.treeGridView_VerifyProject.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.treeGridView_VerifyProject.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column_VerifyPro_ItemImage,
			this.Column_VerifyPro_ItemName,
			this.Column_VerifyPro_DriveCPU,
			this.Column_VerifyPro_DriveSD,
			this.Column_VerifyPro_DriveIntelli,
			this.Column_VerifyPro_Detail,
			this.Column_VerifyPro_Title,
			this.Column_VerifyPro_Date,
			this.Column_VerifyPro_Size,
			this.Column_VerifyPro_elementID,
			this.column_VerifyPro_LocalDeviceFlg});
			this.treeGridView_VerifyProject.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.treeGridView_VerifyProject.ImageList = TreeItemImages;
			this.treeGridView_VerifyProject.Location = new System.Drawing.Point(10, 72);
			this.treeGridView_VerifyProject.MultiSelect = false;
			this.treeGridView_VerifyProject.Name = "treeGridView_VerifyProject";
			this.treeGridView_VerifyProject.RowHeadersVisible = false;
			this.treeGridView_VerifyProject.Size = new System.Drawing.Size(396, 279);
			this.treeGridView_VerifyProject.TabIndex = 12;
			this.treeGridView_VerifyProject.CellContentClick += new DataGridViewCellEventHandler(treeGridView_CellContentClick);
			this.treeGridView_VerifyProject.CellContentDoubleClick += new DataGridViewCellEventHandler(treeGridView_CellContentClick);

			//
			// GroupBox_Example
			//
			this.groupBox_Example = new System.Windows.Forms.GroupBox();
			this.pictureBox_Intelli = new System.Windows.Forms.PictureBox();
			this.pictureBox_SD = new System.Windows.Forms.PictureBox();
			this.pictureBox_CPU = new System.Windows.Forms.PictureBox();
			this.label_Intelli = new System.Windows.Forms.Label();
			this.label_SD = new System.Windows.Forms.Label();
			this.label_CPU = new System.Windows.Forms.Label();
			this.groupBox_Example.Controls.Add(this.pictureBox_Intelli);
			this.groupBox_Example.Controls.Add(this.pictureBox_SD);
			this.groupBox_Example.Controls.Add(this.pictureBox_CPU);
			this.groupBox_Example.Controls.Add(this.label_Intelli);
			this.groupBox_Example.Controls.Add(this.label_SD);
			this.groupBox_Example.Controls.Add(this.label_CPU);
			this.groupBox_Example.Location = new System.Drawing.Point(283, 6);
			this.groupBox_Example.Name = "groupBox_Example";
			this.groupBox_Example.Size = new System.Drawing.Size(489, 54);
			this.groupBox_Example.TabIndex = 4;
			this.groupBox_Example.TabStop = false;
			this.groupBox_Example.Text = "groupBox_Example";
			this.groupBox_Example.Enabled = false;
			this.groupBox_Example.Visible = false;
			//
			// pictureBox_Intelli
			//
			this.pictureBox_Intelli.Location = new System.Drawing.Point(320, 24);
			this.pictureBox_Intelli.Name = "pictureBox_Intelli";
			this.pictureBox_Intelli.Size = new System.Drawing.Size(16, 16);
			this.pictureBox_Intelli.TabIndex = 131;
			this.pictureBox_Intelli.TabStop = false;
			//
			// pictureBox_SD
			//
			this.pictureBox_SD.Location = new System.Drawing.Point(180, 24);
			this.pictureBox_SD.Name = "pictureBox_SD";
			this.pictureBox_SD.Size = new System.Drawing.Size(16, 16);
			this.pictureBox_SD.TabIndex = 130;
			this.pictureBox_SD.TabStop = false;
			//
			// pictureBox_CPU
			//
			this.pictureBox_CPU.Location = new System.Drawing.Point(10, 24);
			this.pictureBox_CPU.Name = "pictureBox_CPU";
			this.pictureBox_CPU.Size = new System.Drawing.Size(16, 16);
			this.pictureBox_CPU.TabIndex = 129;
			this.pictureBox_CPU.TabStop = false;
			//
			// label_Intelli
			//
			this.label_Intelli.AutoSize = true;
			this.label_Intelli.Location = new System.Drawing.Point(342, 26);
			this.label_Intelli.Name = "label_Intelli";
			this.label_Intelli.Size = new System.Drawing.Size(35, 12);
			this.label_Intelli.TabIndex = 2;
			this.label_Intelli.Text = "label_Intelli";
			//
			// label_SD
			//
			this.label_SD.AutoSize = true;
			this.label_SD.Location = new System.Drawing.Point(199, 26);
			this.label_SD.Name = "label_SD";
			this.label_SD.Size = new System.Drawing.Size(35, 12);
			this.label_SD.TabIndex = 1;
			this.label_SD.Text = "label_SD";
			//
			// label_CPU
			//
			this.label_CPU.AutoSize = true;
			this.label_CPU.Location = new System.Drawing.Point(29, 26);
			this.label_CPU.Name = "label_CPU";
			this.label_CPU.Size = new System.Drawing.Size(45, 12);
			this.label_CPU.TabIndex = 0;
			this.label_CPU.Text = "label_CPU";
			//
			// TabPageOnlineVerify
			//
			this.Controls.Add(this.m_btn_AllDelete_VerifySeq);
			this.Controls.Add(this.m_btn_AllChoice_VerifySeq);
			this.Controls.Add(this.m_btn_TreeOpen_VerifySeq);
			this.Controls.Add(this.m_btn_Favorite_VerifySeq);
			this.Controls.Add(this.treeGridView_VerifySeq);
			this.Controls.Add(this.treeGridView_VerifyProject);
			this.Controls.Add(this.groupBox_Example);
			this.Name = "TabPageOnlineVerify";
			((System.ComponentModel.ISupportInitialize)(this.treeGridView_VerifySeq)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.treeGridView_VerifyProject)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
			this.AutoScaleMode = AutoScaleMode.None;
			this.Font = new System.Drawing.Font("Tahoma", 8F);
		}
	}
}
