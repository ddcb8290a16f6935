/*
 * A tab page of the memory-capacity dialog that lists project files in a tree grid for writing to
 * the PLC, restores and saves the user's check marks through the project's OnlineOperationDlgInfo
 * entity, and starts the write. ResourceDefinition adds three read-only columns and adjusts the
 * layout. DispTree rebuilds the tree from the controller's project file list. SetSelectedList
 * stores the checked cells of columns 2 to 4, and InitGridChecked reads that list back and
 * re-applies it. Both Do overloads first check the device/label memory range, then require a
 * checked item and an SD memory card check before PLCWrite. m_szErrorString keeps the controller's
 * error text for GetErrorString.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Resource.StringTable.Managed;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AdvancedDataGridView;
namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed{
	/// <summary>
	/// TabPageOnlineWrite の概要の説明です。
	/// </summary>
	public class TabPageOnlineWrite : TabPageOnline{
		// Select ListBox
		private List<PLCDataOpeCheckData> m_selectTreeList = null;
		// エラー文字列変数
		private string	m_szErrorString;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		// Mode
		public override tabMode TabMode{
			get { return tabMode.Write; }
		}
		protected TreeGridView treeGridView;
		private GroupBox groupBox_RWData;

		public TabPageOnlineWrite(){
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
		}

		protected override void ResourceDefinition()
		{
			// The base setup runs first, so the widths and layout changes below override whatever
			// it set.
			base.ResourceDefinition();
			groupBox_RWData.Text = m_pcReadWriteCtrl.GetString( GXW3StringID.ID_PHRASE_OA_RW_DATA );
			column_Size.Width = 90;

			DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
			// The hardware info provider is obtained through the service bus. ret is the iQ-R
			// module version code, and it picks both the unit label for the program column and,
			// further down, whether the size column header is replaced.
			Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider provider;
			Mileria.GXW3.ServiceBus.Managed.ServiceProvider service = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
			service.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out provider);
			int ret = provider.GetSupportInfo(/*moduleId*/eSeriesNumber.iQ_R, /*functionId*/eFunctionID.iQR_ModuleVersionGet);
			// RnSeries and Ver054Later get the P1 unit label in the program column; every other
			// value gets P0.
			if( eModuleVersion.RnSeries == ret || eModuleVersion.Ver054Later == ret )
				col.HeaderText = string.Format( "{0}\n({1})",
										   m_pcReadWriteCtrl.GetString( GXW3StringID.ID_TREE_FILE_NAME_PROGRAM ),
										   m_pcReadWriteCtrl.GetString( GXW3StringID.ID_TREE_FILE_SIZE_P1 )
										   );
			else
				col.HeaderText = string.Format("{0}\n({1})",
										   m_pcReadWriteCtrl.GetString(GXW3StringID.ID_TREE_FILE_NAME_PROGRAM),
										   m_pcReadWriteCtrl.GetString(GXW3StringID.ID_TREE_FILE_SIZE_P0)
										   );
			col.Name = "column_Program";
			col.ReadOnly = true;
			col.Resizable = DataGridViewTriState.False;
			col.SortMode = DataGridViewColumnSortMode.NotSortable;
			col.Width = 80;
			// These columns are appended after the eleven set up in InitializeComponent. Indices
			// 1, 2 to 4 and 9, which other methods read, still point to ItemName, the three drive
			// columns and ElementID.
			this.treeGridView.Columns.Add( col );

			col = new DataGridViewTextBoxColumn();
			col.HeaderText = string.Format( "{0}\n({1})",
									   m_pcReadWriteCtrl.GetString( GXW3StringID.ID_TREE_FILE_NAME_PNORMAL ),
									   m_pcReadWriteCtrl.GetString( GXW3StringID.ID_PHRASE_NEP_MODULE_LABEL )
									   );

			col.Name = "column_Label";
			col.ReadOnly = true;
			col.Resizable = DataGridViewTriState.False;
			col.SortMode = DataGridViewColumnSortMode.NotSortable;
			col.Width = 60;
			this.treeGridView.Columns.Add( col );

			col = new DataGridViewTextBoxColumn();
			col.HeaderText = string.Format( "{0}\n({1})",
									   m_pcReadWriteCtrl.GetString( GXW3StringID.ID_TREE_FILE_NAME_LATCH ),
									   m_pcReadWriteCtrl.GetString( GXW3StringID.ID_PHRASE_NEP_MODULE_LABEL )
									   );
			col.Name = "column_LatchLabel";
			col.ReadOnly = true;
			col.Resizable = DataGridViewTriState.False;
			col.SortMode = DataGridViewColumnSortMode.NotSortable;
			col.Width = 90;
			this.treeGridView.Columns.Add( col );

			// The height leaves room for the two-line "{0}\n({1})" headers built above.
			this.treeGridView.ColumnHeadersHeight = 38;

			groupBox_RWData.Location = new System.Drawing.Point( 10, groupBox_RWData.Location.Y );
			groupBox_RWData.Width += 20;
			// The grid is moved left and widened by 83 pixels, and the group box around it is
			// widened by 20, to make room for the added columns.
			this.treeGridView.Location = new System.Drawing.Point( 15, this.treeGridView.Location.Y );
			this.treeGridView.Width += 83;

			column_Title.Width = 63;

			// Only RSeries changes the size header. RnSeries and Ver054Later keep it, even though
			// their program column uses the P1 label.
			if( eModuleVersion.RSeries == ret )
			{
				ResourceDefinition_P1();
			}

		}
		/// <summary>
		/// Replaces the size column header with the bracket phrase followed by the P1 unit label.
		/// </summary>
		private void ResourceDefinition_P1()
		{
			//16ビット数
			column_Size.HeaderText = string.Format( "{0}\n({1})",
										  m_pcReadWriteCtrl.GetString( GXW3StringID.ID_PHRASE_MEMCAP_SQUARE_BRACKETS ),
										  m_pcReadWriteCtrl.GetString( GXW3StringID.ID_TREE_FILE_SIZE_P1 )
										  );
		}

		public TabPageOnlineWrite( MemoryCapacityDlg pd ):base( pd ){
			// この呼び出しはデザイナで必要です。
			base.ParentDialog = pd;
			// ParentDialog has to be assigned before this call, because InitializeComponent reads
			// ParentDialog.GetTreeItemImages for the grid's image list.
			InitializeComponent();
			// GridData is what DispTree, SetSelectedList and ChangeTreeState work on, so the grid
			// must be assigned to it here.
			GridData = treeGridView;
		}
		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		public override void Dispose()
		{
			// Releases this class's components first, then the base; suppressing finalization
			// stops the destructor from running Dispose(false) later.
			Dispose( true );
			base.Dispose();
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// デストラクタ
		/// </summary>
		~TabPageOnlineWrite()
		{
			// Runs only from finalization and passes false, so components is not disposed on this
			// path.
			Dispose( false );
		}
		#region override
		/// <summary>
		/// The mode and verify type are ignored; on this page every tree is built by
		/// CreateWriteTree.
		/// </summary>
		protected override void CreateTreeSub( TreeGridNode aNode, List<FileTreeItemData> aList, Mode aEMode, int aVerifyType = 0 )
		{
			// Write Tree Create
			CreateWriteTree( aNode, aList );

		}

		/// <summary>
		/// ツリー表示処理(Write 用)
		/// </summary>
		/// <param name="bReadCabFiles">未使用</param>
		/// <returns>常に0</returns>
		public override uint DispTree( Boolean bReadCabFiles )
		{
			uint retData = 0;
			string PrjPath = "";
			// GetProjectFileTree fills PrjPath through ref, and the path is passed on to
			// CreateTree with the list.
			List<FileTreeItemData> list = this.m_pcReadWriteCtrl.GetProjectFileTree( ref PrjPath );
			// Clearing first keeps a repeated call from appending a second copy of the tree.
			this.GridData.Nodes.Clear();		// File IDTree is set (CreateTree -> CreateAnyTree -> this)
			CreateTree( this.GridData, PrjPath, list, Mode.Write );
			ExpandAll( this.GridData );

			//RemRAM CPU-ROM読み出し関連 2005.11.17
			this.FileTreeList = list;

			//表示項目切替(ユーザ環境設定関連) 2005.12.05
			ChangeDispItem();
			return retData;
		}
		public override void SetSelectedList()
		{
			// Nothing is saved until InitGridChecked has loaded the list.
			if( m_selectTreeList == null ) {
				return;
			}
			// The "as" cast yields null if the element found is not an IOnlineOperationDlgInfo.
			IOnlineOperationDlgInfo opeDlgInfo = new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot( "Project" ).FindFirstDescendant( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo ) as IOnlineOperationDlgInfo;
			// The list is rebuilt from scratch. When the user setting turns off saving selections,
			// the empty list is stored, which wipes any earlier selection.
			m_selectTreeList.Clear();

			// ユーザ環境設定チェック
			if( m_pcReadWriteCtrl != null ) {
				// セレクトファイル保存をしない場合は、全Clear処理、

				if( !m_pcReadWriteCtrl.isSaveSelectionFileAtUploadAndDownLoad() ) {
					opeDlgInfo.SetPLCWriteDataList( m_selectTreeList );
					return;
				}
			}
			//選択されている先にTreeから取得して、ListOnLineWriteに保存する
			for( int i = 0 ; i < GridData.Nodes[0].Nodes.Count ; i++ ) {
				TreeGridNode FileIDNode = GridData.Nodes[0].Nodes[i];
				for( int j = 0 ; j < FileIDNode.Nodes.Count ; j++ ) {
					TreeGridNode fileNode = FileIDNode.Nodes[j];
					//仕様変更：「LadderLogic」、「STLogic」、「LD-STLogic」、「FBD-ST Logic」のいずれか一つを選択すると、
					//　　　　　	「SLIBFBFile」は自動リンク。
					if( "SlibFbFile" == (string)fileNode.Cells[1].Value ) {
						continue;
					}

					// Columns 2 to 4 are the CPU, SD and Intelli drive columns. A null cell means
					// that drive has no check box for this file, so no entry is made.
					for( int m = 2 ; m <= 4 ; m++ ) {
						if( fileNode.Cells[m].Value != null ) {
							// Each entry holds text only. For example, a file with image 5 checked
							// in the CPU column is stored as Checked "True", FileType "5" and
							// TergetCol "2", with Name taken from column 1.
							PLCDataOpeCheckData m_PLCWriteCheck = new PLCDataOpeCheckData();
							m_PLCWriteCheck.Checked = ((Boolean)fileNode.Cells[m].Value).ToString();
							m_PLCWriteCheck.FileType = fileNode.ImageIndex.ToString();
							m_PLCWriteCheck.Name = (string)fileNode.Cells[1].Value;
							m_PLCWriteCheck.TergetCol = m.ToString();
							m_selectTreeList.Add( m_PLCWriteCheck );
						}
					}
				}
			}
			opeDlgInfo.SetPLCWriteDataList( m_selectTreeList );
		}
		private void InitGridChecked( TreeGridView treeGridView )
		{
			Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider();
			Mileria.GXW3.Entity.Managed.Framework.IRoot Project;
			Project = provider.FindRoot( "Project" );
			Mileria.GXW3.Entity.Managed.Framework.IElement functionsFolder;
			Mileria.GXW3.Entity.Managed.Framework.IElement onlineOperationDlgFolder;
			Mileria.GXW3.Entity.Managed.Framework.IElement onlineOperationDlgInfo;

			// The result of the descendant search is used without a null check. A missing dialog
			// folder and a missing info element are created, so GetPLCWriteDataList always has an
			// element to read from.
			functionsFolder = Project.FindFirstDescendant( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types.FunctionsFolder );
			onlineOperationDlgFolder = ( Mileria.GXW3.Entity.Managed.Framework.IElement )functionsFolder.FindFirstChild( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder );
			if( null == onlineOperationDlgFolder ) {
				onlineOperationDlgFolder = provider.CreateElement( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", functionsFolder );
			}

			// The info element is searched for anywhere under Project; if missing, it is created
			// under the dialog folder.
			onlineOperationDlgInfo = ( Mileria.GXW3.Entity.Managed.Framework.IElement )Project.FindFirstDescendant( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo );
			if( null == onlineOperationDlgInfo ) {
				onlineOperationDlgInfo = provider.CreateElement( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo, "OnlineOperationDlgInfo", onlineOperationDlgFolder );
			}

			( onlineOperationDlgInfo as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IOnlineOperationDlgInfo ).GetPLCWriteDataList( out m_selectTreeList );

			//選択されている先にTreeから取得して、ListOnLineWriteに保存する
			if( m_selectTreeList.Count == 0 ) {
				return;
			}

			// ユーザ環境設定チェック
			if( m_pcReadWriteCtrl != null ) {
				// セレクトファイル保存をしない場合は、何もせずreturn
				if( !m_pcReadWriteCtrl.isSaveSelectionFileAtUploadAndDownLoad() ) {
					// When selections are not to be kept, the saved list is loaded but never
					// applied to the grid.
					return;
				}
			}

			for( int i = 0 ; i < treeGridView.Nodes[0].Nodes.Count ; i++ ) {
				TreeGridNode FileIDNode = treeGridView.Nodes[0].Nodes[i];
				for( int j = 0 ; j < FileIDNode.Nodes.Count ; j++ ) {
					for( int k = 0 ; k < m_selectTreeList.Count ; k++ ) {
						// Only entries saved for drive columns 2, 3 or 4 can match a cell.
						if( "2" != m_selectTreeList[k].TergetCol && "3" != m_selectTreeList[k].TergetCol && "4" != m_selectTreeList[k].TergetCol ) {
							continue;
						}

						for( int m = 2 ; m <= 4 ; m++ ) {
							if( FileIDNode.Nodes[j].Cells[m].Value != null ) {
								int ImageIndex = 0;
								int TagetColIndex = 0;
								// A failed parse leaves 0, which matches no column from 2 to 4 and
								// no file of another image index, so a malformed entry is simply
								// skipped.
								int.TryParse( m_selectTreeList[k].FileType, out ImageIndex );
								int.TryParse( m_selectTreeList[k].TergetCol, out TagetColIndex );
								if( (string)FileIDNode.Nodes[j].Cells[1].Value == m_selectTreeList[k].Name && FileIDNode.Nodes[j].ImageIndex == ImageIndex && m == TagetColIndex ) {
									Boolean selected = false;
									Boolean.TryParse( m_selectTreeList[k].Checked, out selected );
									// Only true entries are applied. A saved false never clears a
									// cell that is already checked.
									if( selected ) {
										// For these image indexes the cell is checked and
										// CheckCallCallerTree is called with the ElementID from
										// column 9. An ID that does not parse is passed as 0.
										if( FileIDNode.Nodes[j].ImageIndex == 5 || FileIDNode.Nodes[j].ImageIndex == 13 || FileIDNode.Nodes[j].ImageIndex == 36 || FileIDNode.Nodes[j].ImageIndex == 16 || FileIDNode.Nodes[j].ImageIndex == 7 ||
											FileIDNode.Nodes[j].ImageIndex == 9
										   ) {
											{
												FileIDNode.Nodes[j].Cells[m].Value = true;
											}
											string strID = (string)FileIDNode.Nodes[j].Cells[9].Value;//ElementID
											UInt64 ElementID = 0;
											UInt64.TryParse( strID, out ElementID );

											CheckCallCallerTree( m, ElementID, FileIDNode.Nodes[j].ImageIndex, true );
										}
										else if( 53 == FileIDNode.Nodes[j].ImageIndex ) {
											// Image 53 is restored only when
											// CheckSimpleMotionVersion(false) succeeds; image 62
											// below depends on CheckMotionUnitVersion the same
											// way.
											if( m_pcReadWriteCtrl.CheckSimpleMotionVersion( false ) ) {
												Boolean.TryParse( m_selectTreeList[k].Checked, out selected );
												FileIDNode.Nodes[j].Cells[m].Value = selected;
											}
										}
										else if( 62 == FileIDNode.Nodes[j].ImageIndex ) {
											if( m_pcReadWriteCtrl.CheckMotionUnitVersion( false ) ) {
												Boolean.TryParse( m_selectTreeList[k].Checked, out selected );
												FileIDNode.Nodes[j].Cells[m].Value = selected;
											}
										}
										else {
											Boolean.TryParse( m_selectTreeList[k].Checked, out selected );
											FileIDNode.Nodes[j].Cells[m].Value = selected;
										}
									}
								}
							}
						}
					}
					//Globalラベル登録を登録しているデバイスメモリファイルがチェックされてるか確認
					//されているならそれの親のグローバルラベル登録をチェック
					if( 17 == FileIDNode.ImageIndex ) {
						// The test is on the group node's image, not the file node's, so the call
						// repeats once for each file in that group.
						ChangeCheckDevMemGlobal( FileIDNode );
					}
				}
			}
		}
		/// <summary>
		/// ツリー展開、折り畳み切替処理
		/// </summary>
		public override void ChangeTreeState()
		{
			// If any first-level node reports IsSited, everything is collapsed; otherwise
			// everything is expanded. The button therefore toggles.
			Boolean IsExpand = false;
			for( int i = 0 ; i < GridData.Nodes[0].Nodes.Count ; i++ ) {
				if(GridData.Nodes[0].Nodes[i].IsSited) {
					IsExpand = true;
				}
			}
			if(IsExpand) {
				// 子要素を全て閉じる
				CollapseAll(GridData);
			} else {
				// 子要素を全て開く
				ExpandAll(GridData);
			}
		}
		/// <summary>
		/// Writeする機種が1機種の時
		/// </summary>
		/// <param name="stPcReadWriteItemDataList"></param>
		/// <param name="Handle"></param>
		/// <returns></returns>
		public override uint Do( PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle )
		{
			// The reorder happens before any check, so PlcInfoData and LogicEquipment items sit at
			// the end of the list that PLCWrite receives.
			changeWriteOrder(stPcReadWriteItemDataList);
			Boolean bFlag = false;
			// ret becomes Success only if some checked item is not the DevMemGlobalLabel
			// SlibFbFile entry; otherwise the method returns ErrInvalid.
			uint ret = 1;

			if( eReturnKind.Error == this.CheckDeviceLabelMemoryRange( ref stPcReadWriteItemDataList ) ) {
				return eReturnKind.Error;
			}

			for(int i=0;i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
			{
				if(eCSVDataKind.DevMemGlobalLabel == stPcReadWriteItemDataList.ItemDataList[i].Kind &&
					stPcReadWriteItemDataList.ItemDataList[i].FileName == "SlibFbFile") {
						// Do nothing
				}
				else
				{
					if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
						ret = eReturnKind.Success;

					if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
					{
						// bFlag records that a checked item is one of these kinds or
						// CamSimu/CamparaMeter. After a successful write it sets m_bSourceDataSame
						// to true, and only if it was false.
						if (stPcReadWriteItemDataList.ItemDataList[i].Kind == (int)eCategoryKind.Module    ||
							stPcReadWriteItemDataList.ItemDataList[i].Kind == (int)eCategoryKind.DevMemLocalLabel  || 
							stPcReadWriteItemDataList.ItemDataList[i].Kind == (int)eCategoryKind.ModuleFuncDclr ||
							stPcReadWriteItemDataList.ItemDataList[i].Kind == (int)eCategoryKind.FirmwareRas    ||
							stPcReadWriteItemDataList.ItemDataList[i].Kind == (int)eCategoryKind.NetworkPara    ||
							stPcReadWriteItemDataList.ItemDataList[i].Kind == (int)eCategoryKind.NExtnPrjApp    ||
							stPcReadWriteItemDataList.ItemDataList[i].Kind == (int)eCategoryKind.MotionParameters)
						{
							bFlag = true;
						}
						else if (stPcReadWriteItemDataList.ItemDataList[i].Kind == (int)eCategoryKind.CamSimu    ||
								stPcReadWriteItemDataList.ItemDataList[i].Kind == (int)eCategoryKind.CamparaMeter  )
						{
							bFlag = true;
						}
					}
				}
			}

			if (ret == eReturnKind.Success)
			{
				ret = CheckSDMemoryCard( stPcReadWriteItemDataList, Mode.Write );
				if( ret == eReturnKind.Success ) {
					ret = m_pcReadWriteCtrl.PLCWrite( stPcReadWriteItemDataList, Handle );
					if (ret == eReturnKind.Success && m_pcReadWriteCtrl.m_bSourceDataSame == false )
					{
						if (bFlag == true)
						{ 
						m_pcReadWriteCtrl.m_bSourceDataSame = true;
						}
					}
				}
			}
			else {
				ret = eReturnKind.ErrInvalid;
			}

			// Only these two reset codes fetch new error text; any other result leaves
			// m_szErrorString as it was.
			if (ret == eReturnKind.ErrReadButReset || ret == eReturnKind.ErrSendButReset) {
				// Get Error String
				m_szErrorString = m_pcReadWriteCtrl.GetErrorString();
			}
			return ret;
		}

		private void changeWriteOrder(PcReadWriteItemDataList stPcReadWriteItemDataList)
		{
			if (stPcReadWriteItemDataList.ItemDataList != null)
			{
				// Items are collected first and moved afterwards, because changing a list inside
				// its own foreach would throw. Example: [A, Plc, B, Logic] becomes [A, B, Plc,
				// Logic], and the moved items keep their relative order.
				List<PcReadWriteItemData> PlcInfoDataItem = new List<PcReadWriteItemData>();
				foreach(PcReadWriteItemData tmpData in stPcReadWriteItemDataList.ItemDataList)
				{
					if (eCategoryKind.PlcInfoData == tmpData.Kind ||
						eCategoryKind.LogicEquipment == tmpData.Kind
						)
					{
						PlcInfoDataItem.Add(tmpData);
					}
				}

				foreach (PcReadWriteItemData tmpData in PlcInfoDataItem)
				{
					stPcReadWriteItemDataList.ItemDataList.Remove(tmpData);
				}

				foreach (PcReadWriteItemData tmpData in PlcInfoDataItem)
				{
					stPcReadWriteItemDataList.ItemDataList.Add(tmpData);
				}

			}

		}
		public override string GetErrorString(){
			// Return Error String
			return m_szErrorString;
		}
		/// <summary>
		/// エリア配置確認呼出処理
		/// </summary>
		/// <param name="stPcReadWriteItemDataList"></param>
		/// <param name="selectMemoryCapacityArrayDtl"></param>
		/// <param name="Handle"></param>
		/// <returns></returns>
		public override uint Do( PcReadWriteItemDataList stPcReadWriteItemDataList, MemoryCapacity.Managed.MemoryCapacityBarDtl[] selectMemoryCapacityArrayDtl, IntPtr Handle )
		{
			// Unlike the other overload, this one neither reorders the list nor updates
			// m_bSourceDataSame.
			uint ret = 1;
			if( eReturnKind.Error == this.CheckDeviceLabelMemoryRange( ref stPcReadWriteItemDataList ) ) {
				return eReturnKind.Error;
			}

			for(int i=0;i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
			{
				if(eCSVDataKind.DevMemGlobalLabel == stPcReadWriteItemDataList.ItemDataList[i].Kind &&
					stPcReadWriteItemDataList.ItemDataList[i].FileName == "SlibFbFile") {
						// Do nothing
				}
				else if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
					ret = eReturnKind.Success;
			}

			if (ret == eReturnKind.Success)
			{
				ret = CheckSDMemoryCard( stPcReadWriteItemDataList, Mode.Write );
				if( ret == eReturnKind.Success ) {
					//エリア配置確認
					ret = m_pcReadWriteCtrl.PLCWriteArrangeCheck( stPcReadWriteItemDataList, selectMemoryCapacityArrayDtl, Handle );
					// A failed arrangement check returns at once, before PLCWrite and without
					// fetching error text.
					if( ret != eReturnKind.Success ) {
						return ret;
					}

					ret = m_pcReadWriteCtrl.PLCWrite( stPcReadWriteItemDataList, Handle );
				}
			}
			else
				ret = eReturnKind.ErrInvalid;
			if( ret == eReturnKind.ErrReadButReset || ret == eReturnKind.ErrSendButReset ) {
				// エラー文字列取得
				m_szErrorString = m_pcReadWriteCtrl.GetErrorString();
			}
			return ret;
		}

		private uint CheckDeviceLabelMemoryRange(ref PcReadWriteItemDataList stPcReadWriteItemDataList)
		{
			Boolean ret = true;
			bool BufferOutFlg = false;
			bool FileRegFlg = false;
			bool FileRegChkFlg = false;

			// Items are inspected only when the controller call succeeds and reports ret false
			// through out.
			uint errset = m_pcReadWriteCtrl.CheckDeviceLabelMemoryRange( out ret );
			if( errset == eReturnKind.Success &&
				ret == false )
			{
				for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++ )
				{
					int kind = stPcReadWriteItemDataList.ItemDataList[i].Kind;
					bool chk = stPcReadWriteItemDataList.ItemDataList[i].Cheked;
					if ( kind == (int)eCategoryKind.BufferParameters )
					{
						if ( chk == true )
							BufferOutFlg = true;
                    }
                    if (kind == (int)eCategoryKind.WriteDataListCab )
                    {
                        if (chk == true)
                        {
							// This uncheck changes the caller's list even when the method goes on
							// to return Error.
							stPcReadWriteItemDataList.ItemDataList[i].Cheked = false;
                        }
                    }
					if ( kind == (int)eCategoryKind.Module ||
						 kind == (int)eCategoryKind.DevMemLocalLabel ||
						 kind == (int)eCategoryKind.ModuleFuncDclr ||
						 kind == (int)eCategoryKind.NetworkPara ||
						 kind == (int)eCategoryKind.NExtnPrjApp ||
						 kind == (int)eCategoryKind.MotionParameters )
					{
						if ( chk == true )
							FileRegFlg = true;
					}

					if ( chk == true &&
						 kind != (int)eCategoryKind.MultiCPUSetting &&
						 kind != (int)eCategoryKind.MultiCPUNetSetting &&
						 kind != (int)eCategoryKind.MultiCPUDevSetting)
					{
						FileRegChkFlg = true;
					}
				}

				// ファイルレジスタ０点保持データをチェックして、
				// バッファメモリ０点保持データにチェックを入れない場合
				if ( FileRegFlg && !BufferOutFlg && FileRegChkFlg )
				{
					string FileRegErrString = m_pcReadWriteCtrl.GetString( GXW3StringID.ID_ERRO_MSG_MEMCAP_59 );
					MemoryCapacity.Managed.MemoryCapacityMessage.Instance.ShowMessage(FileRegErrString);

					return eReturnKind.Error;
				}
				else if (FileRegChkFlg)
				{
					string chkString = m_pcReadWriteCtrl.GetString( GXW3StringID.ID_ERRO_MSG_MEMCAP_57 );
					// Answering No aborts with Error; Yes falls through to return errset.
					if (MemoryCapacity.Managed.MemoryCapacityMessage.Instance.ShowSelectDialog(chkString, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        return eReturnKind.Error;
                    }
				}
			}
			// If the controller call itself failed, errset is returned unchanged and no message is
			// shown.
			return errset;
		}
		#endregion
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary> 
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing ){
			// Only an explicit Dispose passes true; the finalizer path skips components, which may
			// already be collected.
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.treeGridView = new AdvancedDataGridView.TreeGridView();
			this.groupBox_RWData = new GroupBox();
			this.groupBox_CpuRomVer.SuspendLayout();
			this.groupBox_Example.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_SD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_CPU)).BeginInit();
			this.groupBox_MemoryCardKind.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox_Example
			// 
			this.groupBox_Example.Location = new System.Drawing.Point( 318, 24 );
			this.groupBox_Example.Visible = false;
			// 
			// label_SD
			// 
			this.label_SD.Location = new System.Drawing.Point( 173, 24 );
			this.label_SD.Visible = false;
			// 
			// label_CPU
			// 
			this.label_CPU.Location = new System.Drawing.Point( 18, 23 );
			this.label_CPU.Visible = false;
			// 
			// pictureBox_SD
			// 
			this.pictureBox_SD.Location = new System.Drawing.Point( 157, 21 );
			this.pictureBox_SD.Visible = false;
			// 
			// pictureBox_CPU
			// 
			this.pictureBox_CPU.Location = new System.Drawing.Point( 3, 21 );
			this.pictureBox_CPU.Visible = false;
			// 2016输出存储卡数据到sd卡 Start
			//
			column_DriveIntelli.Visible = false;
			// 2016输出存储卡数据到sd卡 End
			//
			// groupBox_CpuRomVer
			// 
			this.groupBox_CpuRomVer.Location = new System.Drawing.Point( 408, 24 );
			// 
			// groupBox_MemoryCardKind
			// 
			this.groupBox_MemoryCardKind.Location = new System.Drawing.Point( 628, 24 );
			// 
			// comboBox_CpuRomVer
			// 
			this.comboBox_CpuRomVer.Location = new System.Drawing.Point( 38, 20 );
			// 
			// comboBox_MemoryCardKind
			// 
			this.comboBox_MemoryCardKind.Location = new System.Drawing.Point( 38, 20 );
			// 
			// groupBox_Disp
			// 
			this.groupBox_Disp.Location = new System.Drawing.Point( 830, 24 );
			// 
			// m_btn_Favorite
			// 
			this.m_btn_Favorite.Location = new System.Drawing.Point( 29, 27 );
			this.m_btn_Favorite.Size = new System.Drawing.Size( 150, 25 );
			// 
			// m_btn_AllChoice
			// 
			this.m_btn_AllChoice.Location = new System.Drawing.Point( 190, 27 );
			this.m_btn_AllChoice.Size = new System.Drawing.Size( 115, 25 );
			// 
			// m_btn_TreeOpen
			// 
			this.m_btn_TreeOpen.Location = new System.Drawing.Point( 29, 56 );
			this.m_btn_TreeOpen.Size = new System.Drawing.Size( 150, 25 );
			// 
			// m_btn_AllDelete
			// 
			this.m_btn_AllDelete.Location = new System.Drawing.Point( 190, 56 );
			this.m_btn_AllDelete.Size = new System.Drawing.Size( 115, 25 );
			// 
			// treeGridView_Write
			// 
			this.treeGridView.AllowUserToAddRows = false;
			this.treeGridView.AllowUserToDeleteRows = false;
			this.treeGridView.AllowUserToResizeColumns = false;
			this.treeGridView.AllowUserToResizeRows = false;
			this.treeGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.treeGridView.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
			this.column_ItemImage,
			this.column_ItemName,
			this.column_DriveCPU,
			this.column_DriveSD,
			this.column_DriveIntelli,
			this.column_Detail,
			this.column_Title,
			this.column_Date,
			this.column_Size,
			this.column_ElementID,
			this.column_LocalDeviceFlg} );
			this.treeGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.treeGridView.ImageList = this.ParentDialog.GetTreeItemImages;
			this.treeGridView.Location = new System.Drawing.Point( 30, 87 );
			this.treeGridView.MultiSelect = false;
			this.treeGridView.Name = "treeGridView_Write";
			this.treeGridView.RowHeadersVisible = false;
			this.treeGridView.Size = new System.Drawing.Size( 896, 257 );
			this.treeGridView.TabIndex = 10;
			this.treeGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
			this.treeGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
			this.treeGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.treeGridView_CellPainting);
			// 
			// groupBox_RWData
			// 
			this.groupBox_RWData.Location = new System.Drawing.Point( 15, 6 );
			this.groupBox_RWData.Name = "groupBox_RWData";
			this.groupBox_RWData.Size = new System.Drawing.Size( 969, 347 );
			this.groupBox_RWData.TabIndex = 11;
			this.groupBox_RWData.TabStop = false;
			this.groupBox_RWData.Text = "groupBox_RWData";
			// 
			// column_ItemName
			// 
			this.column_ItemImage.Visible = false;
			// 2016输出存储卡数据到sd卡 Start
			//
			column_ItemName.Width = 280;
			column_DriveCPU.Width = 50;
		    column_DriveSD.Width = 50;
		    column_DriveIntelli.Width = 50;
			column_Detail.Width = 75;
			column_Title.Width = 130;
			column_Date.Width = 120;
		    column_Size.Width = 170;
			column_ElementID.Visible = false;
		    column_DriveIntelli.Visible = false;
			// 2016输出存储卡数据到sd卡 End
			// 
			// TabPageOnlineWrite
			// 
			this.Controls.Add( this.treeGridView );
			this.Controls.Add( this.groupBox_RWData );
			this.Name = "TabPageOnlineWrite";
			this.Size = new System.Drawing.Size( 999, 360 );
			this.Controls.SetChildIndex( this.groupBox_RWData, 0 );
			this.Controls.SetChildIndex( this.treeGridView, 0 );
			this.Controls.SetChildIndex( this.groupBox_CpuRomVer, 0 );
			this.Controls.SetChildIndex( this.groupBox_Example, 0 );
			this.Controls.SetChildIndex( this.groupBox_MemoryCardKind, 0 );
			this.Controls.SetChildIndex( this.groupBox_Disp, 0 );
			this.Controls.SetChildIndex( this.m_btn_AllDelete, 0 );
			this.Controls.SetChildIndex( this.m_btn_TreeOpen, 0 );
			this.Controls.SetChildIndex( this.m_btn_AllChoice, 0 );
			this.Controls.SetChildIndex( this.m_btn_Favorite, 0 );
			this.groupBox_CpuRomVer.ResumeLayout( false );
			this.groupBox_Example.ResumeLayout( false );
			this.groupBox_Example.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_SD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_CPU)).EndInit();
			this.groupBox_MemoryCardKind.ResumeLayout( false );
			this.groupBox_Disp.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.treeGridView)).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Font = new System.Drawing.Font( "Tahoma", 8F );

		}
		#endregion
	}
}
