/*
 * Builds and inspects the rows of the tree grid shown on the read and write tabs of the memory
 * capacity dialog. The Create*Tree methods walk a list of FileTreeItemData and add one bold folder
 * row per group under a base node, then one child row per matching file, with check box and
 * "detail" button cells placed by drive number and by the DetailButton argument. SetCellValue
 * writes the raw size pair into the Tag of cell 8 for GetCellValue to read back, and formats the
 * size, step and label columns according to a hardware support value. The remaining members check
 * selections against the tab's m_bArea and m_bReady flags, report hidden folders that still hold
 * selected rows, apply display settings, and restore the stored folder collapse state. The row's
 * ImageIndex holds its TreeItemKind as an int, and most of these methods rely on it to recognise
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using Mileria.GXW3.ServiceBus.Managed;
using AdvancedDataGridView;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Controller.SyroBex.Managed.SystemLabel;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
	/// <summary>
	/// 読み書きタブページベースクラス
	/// </summary>
	public partial class RWTabPage : UserControl
    {
        /// <summary>
        /// 子ツリーノードを作成する(KIND指定)
        /// </summary>
        /// <param name="GroupKind">グループKIND</param>
        /// <param name="Kind">KIND</param>
        /// <param name="szFileKind">項目名称</param>
        /// <param name="TreeBaseitem">ベースアイテム</param>
        /// <param name="list">ファイルツリー情報のリスト</param>
        /// <param name="DetailButton">詳細ボタンの有無</param>
        public void CreateReadChildTreeFileRegstor(TreeItemKind GroupKind, TreeItemKind Kind, string szFileKind, TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton)
        {
            // folderNode stays null until the first item of the requested Kind is seen. checkKind
            // starts at MaxSize so that this first match always creates the folder, and because
            // every later match has the same Kind, one call creates at most one folder.
            TreeGridNode folderNode = null;
            TreeItemKind checkKind = TreeItemKind.MaxSize;

            // An empty button string means no button. DetailButton 1 puts the detail button on the
            // folder row and 2 puts it on every file row; any other value adds no button.
            string btnFolder = "";
            string btnItem = "";
            if (1 == DetailButton)
            {
                btnFolder = m_pcReadWriteCtrl.GetString(GXW3StringID.L000NFW0F00);
            }
            else if (2 == DetailButton)
            {
                btnItem = m_pcReadWriteCtrl.GetString(GXW3StringID.L000NFW0F00);
            }

            foreach (var item in list)
            {
                // 区分が一致するもののみ対象
                if (Kind == item.Kind)
                {
                    // 新規のファイルならフォルダ生成
                    if (item.Kind != checkKind)
                    {
                        checkKind = item.Kind;
                        // The Add arguments fill the row's columns in order, so column 1 shows
                        // szFileKind and column 5 shows the folder button text; the later columns
                        // are left empty on a folder row.
                        folderNode = TreeBaseitem.Nodes.Add(null, szFileKind, null, null, null, btnFolder, null, null, null);
                        folderNode.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
                        folderNode.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
                        folderNode.Cells[1].Style.Font = new Font(DefaultFont, FontStyle.Bold);
                        // The group kind is stored as ImageIndex; ChangeDispItem and
                        // InitGridTreeCollapse later find this folder by comparing ImageIndex with
                        // a TreeItemKind value.
                        folderNode.ImageIndex = (int)GroupKind;

                        // Replaces the plain text cell in column 2 with an editable, unchecked
                        // check box cell so that the whole folder can be selected.
                        folderNode.Cells[2] = CreateItemCheckBox();

                        if (!string.IsNullOrEmpty(btnFolder))
                        {
                            folderNode.Cells[5] = CreateItemButton();
                        }
                    }

                    if (folderNode != null)
                    {
                        // The detail setting object is initialised with mode 1, the file name and
                        // its size, then disposed straight away, so any effect it has must come
                        // from Initialize itself.
                        FileRegDetailSetting frgstorDetail = new FileRegDetailSetting();
                        frgstorDetail.Initialize(m_pcReadWriteCtrl, 1, item.FileName, item.size);
                        frgstorDetail.Dispose();

                        // Unlike CreateReadChildTree, this row gets a tenth column value,
                        // LocalDeviceMemory, after the size.
                        TreeGridNode node
                            = folderNode.Nodes.Add(
                                  null, item.FileName, null, null, null, btnItem, item.Sentence, item.time.ToString(), item.size.ToString(),
                                  item.LocalDeviceMemory);

                        // Run step 0 is passed, so in the non-1 support branch the displayed
                        // program part is the program memory size alone and the final write step
                        // is computed from a run step of 0.
                        SetCellValue(node, item.size, (ulong)item.programMemorySize, 0);
                        node.ImageIndex = (int)Kind;
                        // ドライブ番号別にチェックボックスを出す
                        if (4 == item.DriveNo)
                        {
                            node.Cells[2] = CreateItemCheckBox();
                        }
                        else if (2 == item.DriveNo)
                        {
                            node.Cells[3] = CreateItemCheckBox();
                        }
                        else
                        {
                            node.Cells[4] = CreateItemCheckBox();
                        }
                        if (!string.IsNullOrEmpty(btnItem))
                        {
                            node.Cells[5] = CreateItemButton();
                        }

                        // Items whose CompiledFlag is false stay in the tree but their name is
                        // drawn in dark gray.
                        if (!item.CompiledFlag)
                        {
                            node.Cells[1].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
        }


		/// <summary>
		/// 子ツリーノードを作成する(KIND指定)
		/// </summary>
		/// <param name="GroupKind">グループKIND</param>
		/// <param name="Kind">KIND</param>
		/// <param name="szFileKind">項目名称</param>
		/// <param name="TreeBaseitem">ベースアイテム</param>
		/// <param name="list">ファイルツリー情報のリスト</param>
		/// <param name="DetailButton">詳細ボタンの有無</param>
		public void CreateReadChildTree(TreeItemKind GroupKind, TreeItemKind Kind, string szFileKind, TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton)
		{
			// Same row building as CreateReadChildTree's file-register variant, without the
			// LocalDeviceMemory column and with a program memory setting step for program folders
			// at the end.
			TreeGridNode folderNode = null;
			TreeItemKind checkKind = TreeItemKind.MaxSize;

			string btnFolder = "";
			string btnItem = "";
			if (1 == DetailButton)
			{
				btnFolder = m_pcReadWriteCtrl.GetString(GXW3StringID.L000NFW0F00);
			}
			else if (2 == DetailButton)
			{
				btnItem = m_pcReadWriteCtrl.GetString(GXW3StringID.L000NFW0F00);
			}
			
			foreach (var item in list)
			{
				// 区分が一致するもののみ対象
				if (Kind == item.Kind)
				{
					// 新規のファイルならフォルダ生成
					if (item.Kind != checkKind)
					{
						checkKind = item.Kind;
						folderNode = TreeBaseitem.Nodes.Add(null, szFileKind, null, null, null, btnFolder, null, null, null);
						folderNode.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
						folderNode.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
						folderNode.Cells[1].Style.Font = new Font(DefaultFont, FontStyle.Bold);	
						folderNode.ImageIndex = (int)GroupKind;
						
						folderNode.Cells[2] = CreateItemCheckBox();
						// The folder gets a second check box in column 3 only when the kind is not
						// FileRegstor and both m_bArea and m_bReady are true; these are the same
						// two flags CheckSDMemoryCard requires before a drive 2 selection is
						// accepted.
						if (TreeItemKind.FileRegstor != item.Kind && m_bArea && m_bReady)
						{
							folderNode.Cells[3] = CreateItemCheckBox();	
						}
						if (!string.IsNullOrEmpty(btnFolder))
						{
							folderNode.Cells[5] = CreateItemButton();
						}
					}

					if (folderNode != null)
					{
						TreeGridNode node
							= folderNode.Nodes.Add(
								  null, item.FileName, null, null, null, btnItem, item.Sentence, item.time.ToString(), item.size.ToString());

						SetCellValue(node, item.size, (ulong)item.programMemorySize, 0);
						node.ImageIndex = (int)Kind;
						// ドライブ番号別にチェックボックスを出す
						if (4 == item.DriveNo)
						{
							node.Cells[2] = CreateItemCheckBox();
						}
						else if (2 == item.DriveNo)
						{
							node.Cells[3] = CreateItemCheckBox();
						}
						else
						{
							node.Cells[4] = CreateItemCheckBox();
						}
                        if (!string.IsNullOrEmpty(btnItem))
						{
							node.Cells[5] = CreateItemButton();
						}
						
						if (!item.CompiledFlag)
						{
							node.Cells[1].Style.ForeColor = Color.DarkGray;
						}
					}
				}
			}
			
			// ラダー：ベースアイテムにプログラムメモリの設定ボタンを配置する
			if ((null != folderNode) && (TreeItemKind.ProgramFolder == GroupKind))
			{
				ProgramDetailSetting prmDetail = new ProgramDetailSetting();

				// Mode 1 is the default; the memory card read tab passes 10 instead, together with
				// the Kind value as an int.
				int iMode = 1;
                                
				if (tabMode.MemCardRead == TabMode)//メモリカード読み込み・タブのみ変更
				{
					iMode = 10; 
				}
				prmDetail.Initialize(folderNode, m_pcReadWriteCtrl, iMode, (int)Kind);
				prmDetail.Dispose();

			}
		}
        
        /// <summary>
        /// セルの設定値を取得する。
        /// </summary>
        /// <param name="node">取得セルのツリーノード</param>
        /// <param name="lFileSize">容量</param>
        /// <param name="lProgramMemorySize">プログラムメモリ容量</param>
        static internal void GetCellValue(TreeGridNode node,
                                          out ulong lFileSize, out ulong lProgramMemorySize)
        {
            // Both outputs are zero when the Tag is null, which is the case for any row that never
            // went through SetCellValue.
            lFileSize = 0;
            lProgramMemorySize = 0;

            if (null != node.Cells[8].Tag)
            {
                // The Tag holds the two raw values exactly as SetCellValue received them, before
                // the halving or step conversion applied to the displayed columns.
                ulong[] temp = (ulong[])node.Cells[8].Tag;
                lFileSize = temp[0];
                lProgramMemorySize = temp[1];
            }
        }
        /// <summary>
        /// セルに設定を行う。
        /// </summary>
        /// <param name="node">設定先のツリーノード</param>
        /// <param name="lFileSize">容量</param>
        /// <param name="lProgramMemorySize">プログラムメモリ容量</param>
        /// <param name="lRunStep">RUNステップ番号(未指定=0)</param>
        static internal void SetCellValue(TreeGridNode node, ulong lFileSize, ulong lProgramMemorySize, ulong lRunStep, 
			bool bDisp = false, ulong lLabelSize = 0, ulong lLatchLabelSize = 0, ulong lProgWriteStep = 0)
        {
            // A hardware info provider is fetched on every call, and its support value for (1,
            // 31300) selects the formatting: 1 uses the first branch, while 4 or 5 and every other
            // value are handled in the else branch.
            IHWInfoProvider pHwInfo;
            ServiceProvider pService = new ServiceProvider();
            pService.ProvideService(out pHwInfo);
            int nProgDivideSupport = pHwInfo.GetSupportInfo(1, 31300);
            if (1 == nProgDivideSupport)
            {
                // The raw pair is saved in the Tag before lProgramMemorySize is overwritten below,
                // so GetCellValue always returns the unconverted input.
                node.Cells[8].Tag = new ulong[] { lFileSize, lProgramMemorySize};
                node.Cells[8].Value = lFileSize.ToString();

                if (0 < lProgramMemorySize)
                {
                    // Converts the program memory size for display, for example 1042 gives (1042 -
                    // 18) / 2 = 512 in column 11; a size of zero leaves column 11 untouched.
                    lProgramMemorySize = (lProgramMemorySize - 18) / 2;
                    node.Cells[11].Value = lProgramMemorySize.ToString();
                }

                // ラベルの場合のみ、ラベル欄とラッチラベル欄を格納する
                if ((5 == node.ImageIndex) || (13 == node.ImageIndex))
                {
                    node.Cells[12].Value = lLabelSize.ToString();
                    node.Cells[13].Value = lLatchLabelSize.ToString();
                }
                else if ((16 == node.ImageIndex) || (36 == node.ImageIndex)) // システムラベルの場合のみ、ラベル欄とラッチラベル欄を格納する
                {
                    node.Cells[12].Value = string.Format("({0})", lLabelSize);
                    node.Cells[13].Value = string.Format("({0})", lLatchLabelSize);
                }
            }
            else
            {
                // The raw pair is stored here too, so GetCellValue works the same whatever the
                // support value.
                node.Cells[8].Tag = new ulong[] { lFileSize, lProgramMemorySize};

                // 空き容量の設定
                if ((0 == lProgramMemorySize) && (0 == lFileSize))
                {
                    node.Cells[8].Value = lFileSize.ToString();
                }
                else if ((0 == lProgramMemorySize) && (0 < lFileSize))
                {
                    // プログラムメモリをもたないファイルサイズ
                    node.Cells[8].Value = lFileSize.ToString();
                }
                else if ((4 != nProgDivideSupport) && (5 != nProgDivideSupport))
                {
                    // Shows "program part/rest" followed by a resource string, for example a file
                    // size of 1000, program size 600 and run step 20 give "620/400" and then that
                    // string.
                    node.Cells[8].Value =
                    string.Format(
                        "{0}/{1}{2}",
                        lProgramMemorySize + lRunStep,
                        lFileSize - lProgramMemorySize,
                        MemoryCapacityMessage.Instance.GetString(GXW3StringID.L000NG00B01)
                    );
                }
                else
                {
                    // Support values 4 and 5 show the plain file size even when program memory is
                    // present.
                    node.Cells[8].Value = lFileSize.ToString();
                }

                // 最終書き込みステップの設定
                if (0 < lProgramMemorySize)
                {
                    // Column 11 becomes the final write step: for support values other than 4 and
                    // 5 it is lRunStep / 4 + lProgWriteStep with integer division, for example 82
                    // / 4 + 10 = 30; for 4 or 5 it is lProgWriteStep alone.
                    if ((4 != nProgDivideSupport) && (5 != nProgDivideSupport))
                    {
                        lProgramMemorySize = (lRunStep / 4) + lProgWriteStep;
                    }
                    else
                    {
                        lProgramMemorySize = lProgWriteStep;
                    }
                    node.Cells[11].Value = lProgramMemorySize.ToString();
                }

                // ラベルの場合のみ、ラベル欄とラッチラベル欄を格納する
                if ((5 == node.ImageIndex) || (13 == node.ImageIndex))
                {
                    node.Cells[12].Value = lLabelSize.ToString();
                    node.Cells[13].Value = lLatchLabelSize.ToString();
                }
                else if ((16 == node.ImageIndex) || (36 == node.ImageIndex)) // システムラベルの場合のみ、ラベル欄とラッチラベル欄を格納する
                {
                    node.Cells[12].Value = string.Format("({0})", lLabelSize);
                    node.Cells[13].Value = string.Format("({0})", lLatchLabelSize);
                }
                else if ((48 == node.ImageIndex) || (43 == node.ImageIndex) || (46 == node.ImageIndex)) // グローバルラベル、共通グローバルラベル  
                {
                    node.Cells[12].Value = lLabelSize.ToString();
                    
                }
                else if ((49 == node.ImageIndex) || (50 == node.ImageIndex)) // 機能ローカルラベル、FB  
                {
                    node.Cells[12].Value = string.Format("({0})", lLabelSize);
                }
            }

        }
        /// <summary>
        /// コード領域サイズの取得
        /// </summary>
        /// <param name="FileTreeData">読込んだファイルツリー情報</param>
        /// <param name="PLCDataOnProgramMemory">PC形式読込プログラム情報</param>
        /// <param name="FileData">C#オブジェクト形式プロジェクトファイル情報</param>
        static internal void SetProgramMemorySize(ReadPLCFileData FileTreeData, List<ReadPLCFileData> PLCDataOnProgramMemory, ref FileTreeItemData FileData)
        {
            // The same support value (1, 31300) used by SetCellValue decides where the size comes
            // from.
            IHWInfoProvider pHwInfo;
            ServiceProvider pService = new ServiceProvider();
            pService.ProvideService(out pHwInfo);
            int nProgDivideSupport = pHwInfo.GetSupportInfo(1, 31300);
            // ラダーとSFC以外はコード領域はない
            if ((5 == FileTreeData.usFileType)
                || (16 == FileTreeData.usFileType) //システムラベルファイル
            	|| (36 == FileTreeData.usFileType)) //システムラベルファイル
            {
                if (1 == nProgDivideSupport)
                {
                    // With support value 1 the step size read from the file tree entry is used
                    // directly.
                    FileData.programMemorySize = FileTreeData.lStepSize;
                }
                else
                {
                    // Otherwise the size is copied from the entry with the same file name; the
                    // loop does not stop at the first hit, so with duplicate names the last one
                    // wins, and with no match the value is left unchanged.
                    foreach (var programMemory in PLCDataOnProgramMemory)
                    {
                        if (FileTreeData.szFileName.Equals(programMemory.szFileName))
                        {
                            FileData.programMemorySize = programMemory.lFileSize;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Invokeが必要かをチェックして、Invokeしたメソッドの戻り値を返す
        /// </summary>
        internal object CallMethodInvoke(Delegate func, params object[] args)
		{
			// Runs func on the control's UI thread, so worker code can call UI-bound methods
			// through this and still get their return value.
			object result = null;

			//Invoke:必要に応じてInvokeを呼び出して、戻り値を取得
			if (this.InvokeRequired)
			{
				// Control.Invoke marshals the call to the thread that owns the control and blocks
				// until it has finished; the arguments must match the delegate's parameters.
				result = this.Invoke(func, args);
			}
			else
			{
				// Already on the UI thread, so the delegate is called directly through reflection
				// with the same arguments.
				result = func.DynamicInvoke(args);
			}

			//戻り値
			return result;
		}

		/// <summary>
		/// CheckBoxCell生成
		/// </summary>
		/// <returns>CheckBoxを有効にしたCell</returns>
		public DataGridViewCheckBoxCell CreateItemCheckBox(bool bChk = false)
		{
			// Creates an editable check box cell, unchecked unless bChk is true, with its box
			// centred in the cell.
			DataGridViewCheckBoxCell chkBoxCell
				= new DataGridViewCheckBoxCell()
				{
					Value = bChk,
					ReadOnly = false,
					Style =
					{
						Alignment = DataGridViewContentAlignment.MiddleCenter
					},
					// Mono's check box cell takes no Popup style (it throws); there it keeps Flat.
					FlatStyle = Type.GetType("Mono.Runtime") == null ? FlatStyle.Popup : FlatStyle.Flat,
				};
			return chkBoxCell;
		}

		/// <summary>
		/// Buttonを持つCell生成
		/// </summary>
		/// <returns>Buttonを有効にしたCell</returns>
		public DataGridViewButtonCell CreateItemButton()
		{
			// With UseColumnTextForButtonValue set, a button cell in a button column shows the
			// column's Text instead of Value; Value still carries the detail string for other
			// columns.
			DataGridViewButtonCell chkButtonCell
				= new DataGridViewButtonCell()
				{
					UseColumnTextForButtonValue = true,
					Value = m_pcReadWriteCtrl.GetString(GXW3StringID.L000NFW0F00),						// 詳細
					ReadOnly = false,
					Style =
					{
						Alignment = DataGridViewContentAlignment.MiddleCenter,
						BackColor = Color.LightGray,
					}
				};
			return chkButtonCell;
		}

		/// <summary>
		/// 選択状態セット
		/// </summary>
		public virtual void SetSelectedList(List<PLCDataOpeCheckData> selectTreeList)
		{
		}

		/// <summary>
		/// 選択状態の設定
		/// </summary>
		public virtual void SetSelectedList()
		{
		}
        
        /// <summary>
        /// 選択されたメモリカードでの選択項目の整合性チェック
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">選択項目情報</param>
        /// <param name="eMode">処理モード</param>
        /// <returns>処理結果 0:正常 11:プログラム移動中 12:操作不可</returns>
        public uint CheckSDMemoryCard(PcReadWriteItemDataList stPcReadWriteItemDataList, Mode eMode)
        {
            // Returns 0 when no checked item is on drive 2, whatever the flags are; only such a
            // selection triggers the checks below.
            uint uiRes = 0;
            bool bSDCheck = false;
            bool bPrmMove = false;      //  プログラムの移動中目的：編集中モード開始の場合に利用
            
            int i;
            // Stops at the first item that is both checked and on drive 2, since one such item is
            // enough.
            for (i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
            {
                //  SDカードチェック
                if (true == stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                {
                    if (2 == stPcReadWriteItemDataList.ItemDataList[i].DriveNo)
                    {
                        bSDCheck = true;
                        break;
                    }
                }
            }

            if (true == bSDCheck)
            {
                // A drive 2 selection while either m_bArea or m_bReady is false gives result 12.
                if (false == m_bArea || false == m_bReady)
                {
                    uiRes = 12; // 操作不可中
                }
                // The program-moving test only applies to the Read, Delete, UserDataWrite and
                // UserDataDelete modes.
                if (0 == uiRes)
                {
                    if (Mode.Read == eMode || Mode.Delete == eMode || Mode.UserDataWrite == eMode || Mode.UserDataDelete == eMode)
                    {
                        if (true == bPrmMove)
                        {
                            // コード実行中！
                            uiRes = 11;
                        }
                    }
                }
            }

            return uiRes;
        }
        
		/// <summary>
		/// CPU処理失敗エラーチェック
		/// </summary>
		/// <param name="ErrorCode">失敗エラー</param>
		/// <returns>true:ツリー更新必要</returns>
		protected bool IsNeedTreeRefForCPUError(uint ErrorCode)
		{
			// Every error code asks for a tree refresh except the range 0x010A4300 to 0x010A432F
			// inclusive and the single code 0x010A4202; for example 0x010A4330 still returns true.
			bool bRet = true;

			if ((0x010A4300u <= ErrorCode) && (0x010A4330u > ErrorCode))
			{
				bRet = false;
			}
            if (0x010A4202u == ErrorCode)
			{
				bRet = false;
			}
			
			return bRet;
		}
        
		/// <summary>
		/// Create Write Program Tree
		/// </summary>
		/// <param name="bSafety">true:セーフティ機種</param>
		/// <param name="ProjectNode">作成先ノード</param>
		/// <param name="list">ファイルツリー情報リスト</param>
		/// <param name="iDetailButton">切替ボタンの有無</param>
		public void CreateWriteProgramTree(bool bSafety, TreeGridNode ProjectNode, List<FileTreeItemData> list, int iDetailButton)
		{
			// For safety models, safety programs and general programs share one folder through
			// CreateWriteSafetyChildTree; other models build only the Program kind, using the same
			// folder name string.
			if (bSafety)
			{
				CreateWriteSafetyChildTree(TreeItemKind.ProgramFolder, TreeItemKind.SafetyProgram, TreeItemKind.Program,
					m_pcReadWriteCtrl.GetString(GXW3StringID.L000NCN0F00), ProjectNode, list, iDetailButton);
			}
			else
			{
				CreateWriteChildTree(TreeItemKind.ProgramFolder, TreeItemKind.Program, m_pcReadWriteCtrl.GetString(GXW3StringID.L000NCN0F00), ProjectNode, list, iDetailButton, true);
			}
        }

		/// <summary>
		/// Create Read Program Tree
		/// </summary>
		/// <param name="bSafety">true:セーフティ機種</param>
		/// <param name="ProjectNode">作成先ノード</param>
		/// <param name="list">ファイルツリー情報リスト</param>
		/// <param name="iDetailButton">切替ボタンの有無</param>
		public void CreateReadProgramTree(bool bSafety,TreeGridNode ProjectNode,List<FileTreeItemData> list,int iDetailButton)
		{
			// SafetyProgram is passed both as the safety kind and as the sub kind, so in practice
			// only SafetyProgram and Program items are collected.
			if (bSafety)
			{
				// セーフティラダーのメモリはシーケンスと違うメモリを使うので、セーフティラダーを先に表示
				CreateReadSafetyChildTree(TreeItemKind.ProgramFolder, TreeItemKind.SafetyProgram, TreeItemKind.SafetyProgram,
					TreeItemKind.Program, m_pcReadWriteCtrl.GetString(GXW3StringID.L000NCN0F00), ProjectNode, list, iDetailButton);
			}
			else
			{
                CreateReadChildTree(TreeItemKind.ProgramFolder, TreeItemKind.Program, 
                m_pcReadWriteCtrl.GetString(GXW3StringID.L000NCN0F00), ProjectNode, list, iDetailButton);
            }
		}

		/// <summary>
		/// ツリーのSET<br />
		/// Create Read Global Tree
		/// </summary>
		/// <param name="bSafety">true:セーフティ機種</param>
		/// <param name="ProjectNode">作成先ノード</param>
		/// <param name="list">ファイルツリー情報リスト</param>
		/// <param name="iDetailButton">切替ボタンの有無</param>
		public void CreateReadGlobalTree(bool bSafety, TreeGridNode ProjectNode, List<FileTreeItemData> list,int iDetailButton)
		{
			// The safety path collects the safety global label, safety common global label and
			// general global label kinds into one folder.
			if (bSafety)
			{
				// セーフティグローバルラベルのメモリはシーケンスと違うメモリを使うので、セーフティグローバルラベルを先に表示
				CreateReadSafetyChildTree(TreeItemKind.GlobalLabelFolder, TreeItemKind.SafetyGlobalLabel, TreeItemKind.SafetyCommonGlobalLabel,
					TreeItemKind.GlobalLabel, m_pcReadWriteCtrl.GetString(GXW3StringID.L000NCN0EZZ), ProjectNode, list, iDetailButton);
			}
			else
			{
				CreateReadChildTree(TreeItemKind.GlobalLabelFolder, TreeItemKind.GlobalLabel, m_pcReadWriteCtrl.GetString(GXW3StringID.L000NCN0EZZ), ProjectNode, list, iDetailButton);
			}
		}
        		
		/// <summary>
		/// 子ツリーノードを作成する(区分指定)
		/// Create Write Safety Child Tree
		/// </summary>
		/// <param name="treeGroupKind">フォルダ種別</param>
		/// <param name="treeSafetyKind">安全ファイル種別</param>
		/// <param name="treeGeneralKind">汎用ファイル種別</param>
		/// <param name="szFileKind">項目名称</param>
		/// <param name="treeBaseitem">ベースアイテム</param>
		/// <param name="listFileTree">ファイルツリー情報のリスト</param>
		/// <param name="iDetailButton">詳細ボタンの有無</param>
		public void CreateWriteSafetyChildTree(TreeItemKind treeGroupKind, TreeItemKind treeSafetyKind, TreeItemKind treeGeneralKind,
			string szFileKind, TreeGridNode treeBaseitem, List<FileTreeItemData> listFileTree, int iDetailButton)
		{
			// folderCreated makes sure that only one folder is created for both the safety and the
			// general kind, at the first item of either kind.
			TreeGridNode folderNode = null;
			bool folderCreated = false;
			bool isStandard = false;
			bool isGeneralCreated = false;
			string strFileSize = "";

			string btnFolder = "";
			string btnItem = "";
			// DEDATIL_BTN_FOLDER and DEDATIL_BTN_ITEM play the same role as the literal 1 and 2 in
			// the read variants.
			if (DEDATIL_BTN_FOLDER == iDetailButton)
			{
				btnFolder = m_pcReadWriteCtrl.GetString(GXW3StringID.L000NFW0F00);
			}
			else if (DEDATIL_BTN_ITEM == iDetailButton)
			{
				btnItem = m_pcReadWriteCtrl.GetString(GXW3StringID.L000NFW0F00);
			}

			foreach (var item in listFileTree)
			{
				// 区分が一致するもののみ対象
				if (treeSafetyKind == item.Kind || treeGeneralKind == item.Kind)
				{
					if (!folderCreated)
					{
						// フォルダ生成
						folderNode = treeBaseitem.Nodes.Add(null, szFileKind, false, null, null, btnFolder, null, null, null);
						folderNode.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(colBkRed, colBkGreen, colBkBlue);
						folderNode.Cells[1].Style.ForeColor = System.Drawing.Color.FromArgb(colForeRed, colForeGreen, colForeBlue);
						folderNode.Cells[1].Style.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Bold);
						folderNode.ImageIndex = (int)treeGroupKind;
						
						folderNode.Cells[2] = CreateItemCheckBox();
												
						if (!string.IsNullOrEmpty(btnFolder))
						{
							folderNode.Cells[5] = CreateItemButton();
						}

						folderCreated = true;
					}

					if (folderNode != null)
					{
						TreeGridNode node;

						// A size of zero or less is shown with the placeholder resource string
						// instead of the number.
						if (0 < item.size)
						{
							strFileSize = item.size.ToString();
						}
						else
						{
							strFileSize = m_pcReadWriteCtrl.GetString(GXW3StringID.L000NCN0EXX);		// -
						}

						isStandard = false;
						// The false passed for column 2 is replaced by the check box on the next
						// line, and column 9 receives the ElementID; SetCellValue is not called,
						// so the Tag of cell 8 stays null.
						node = folderNode.Nodes.Add(null, item.FileName, isStandard,
							null, null, btnItem, item.Sentence, item.time.ToString(), strFileSize, item.ElementID.ToString());
						// On the write tab every file row can be selected in column 2, whatever
						// its drive number.
						node.Cells[2] = CreateItemCheckBox();
						node.ImageIndex = (int)item.Kind;

						if (!string.IsNullOrEmpty(btnItem))
						{
							node.Cells[5] = CreateItemButton();
						}
						
						if (!item.CompiledFlag)
						{
							node.Cells[1].Style.ForeColor = Color.DarkGray;
						}
					}
				}
			}
			// ラダー：ベースアイテムにプログラムメモリの設定ボタンを配置する
			if ((null != folderNode) && (TreeItemKind.ProgramFolder == treeGroupKind))
			{
				ProgramDetailSetting prmDetail = new ProgramDetailSetting();

				// The write tab uses mode 0 and a fixed value of 5, unlike the read variants.
				prmDetail.Initialize(folderNode, m_pcReadWriteCtrl, 0, 5);
				prmDetail.Dispose();

			}
			if (m_bArea && m_bReady)
			{
				if (isGeneralCreated)
				{
					folderNode.Cells[3] = CreateItemCheckBox();
				}
			}
		}

		/// <summary>
		/// 表示対象の変更
		/// </summary>
		public virtual void ChangeDispItem()
		{
			// Fifteen fresh check boxes are handed to GetDispItem, which reports the display
			// choice for each index in them.
			CheckBox[] aChkBox = new CheckBox[15];

			for (int iCnt = 0; iCnt < 15; iCnt++)
			{
				aChkBox[iCnt] = new CheckBox();
			}

			m_pcReadWriteCtrl.GetDispItem(ref aChkBox);
			
			// ツリーグリッドの先頭一つ目、CPUの階層を探す
			for (int iCnt = 0; iCnt < aChkBox.Count(); iCnt++)
			{
				TreeItemKind kind;
				bool chkBool;

				// Index iCnt is mapped to a tree item kind, and that kind's folder is shown or
				// hidden according to the check box's state.
				kind = m_pcReadWriteCtrl.ConvertTreeIndex(iCnt);                 // ツリーアイテムのenum変換
				chkBool = aChkBox[iCnt].Checked;                                 // チェックボックスの情報を現在のタブに書き換える

				// 現在のタブの表示、非表示を書き換える
				{
					// Only the direct children of the first top-level node (the folder rows) are
					// searched.
					for (int nCnt = 0; nCnt < GridData.Nodes[0].Nodes.Count; nCnt++)
					{
						TreeGridNode TmpNode;

						TmpNode = GridData.Nodes[0].Nodes[nCnt];

						if (TmpNode.ImageIndex == (int)kind)
						{                                                       // 変更対象の項目か
							bool bTmp = false;

							for(int nCnt1 = 0; nCnt1 < TmpNode.Nodes.Count; nCnt1++)
							{
								// System label rows whose name is "SlibFbFile" are skipped, so
								// they stay hidden whatever the setting is.
								if (16 == TmpNode.Nodes[nCnt1].ImageIndex)       // システムラベル
								{
									if ("SlibFbFile" != (string)TmpNode.Nodes[nCnt1].Cells[1].Value)        // 一致したときはSlibのFBだから表示しない
									{
										TmpNode.Nodes[nCnt1].Visible = chkBool;
										bTmp = true;
									}
								}
								else
								{
									TmpNode.Nodes[nCnt1].Visible = chkBool;
									bTmp = true;
								}
							}

							// When nothing was toggled, for example a folder whose only child is
							// an "SlibFbFile" system label, the folder's own visibility is left
							// unchanged and the search ends.
							if (!bTmp)
							{
								break;
							}

							//ツリーアイテムの表示非表示を反映させる
							TmpNode.Visible = chkBool;
							// Only the first folder with the matching ImageIndex is changed.
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// No2と他項目の走査チェック
		/// </summary>
		/// <returns>走査結果</returns>
		public bool CheckCPUAndSDMemoryBothChecked()
		{
			// Runs the overload on this tab's own file list and grid.
			return CheckCPUAndSDMemoryBothChecked(FileTreeList, GridData);
		}

		/// <summary>
		/// 非表示選択がされているかチェック
		/// </summary>
		/// <returns>選択されている:true</returns>
		public virtual bool CheckHiddenItem(TreeGridView treeGridView, out List<string> MsgList)
		{
			// MsgList is always a new list on return; the result is true exactly when it has at
			// least one entry.
			bool bRet = false;
			MsgList = new List<string>();

			// ※ツリーアイテムは大項目から小項目
			for (int iCnt = 0; iCnt < treeGridView.Nodes[0].Nodes.Count; iCnt++)
			{
				TreeGridNode TmpNode;
				TmpNode = treeGridView.Nodes[0].Nodes[iCnt];
				// Only hidden folders are looked at; selections in visible folders never count
				// here.
				if (false == TmpNode.Visible)
				{
					for (int nCnt = 0; nCnt < TmpNode.Nodes.Count; nCnt++)
					{
						// システムラベルのSlibFbFileは対象外
						if (("SlibFbFile" == (string)TmpNode.Nodes[nCnt].Cells[1].Value) && (16 == TmpNode.Nodes[nCnt].ImageIndex))
						{
							continue;
						}

						// A child whose column 2 value is null counts as selected; when column 2
						// is false, a non-null column 3 value decides instead.
						bool bSelected = true;
						if (null != TmpNode.Nodes[nCnt].Cells[2].Value)
						{
							bSelected = (bool)TmpNode.Nodes[nCnt].Cells[2].Value;
						}
						if (!bSelected)
						{
							//選択
							if ((null != TmpNode.Nodes[nCnt].Cells[3].Value))
							{
								bSelected = (bool)TmpNode.Nodes[nCnt].Cells[3].Value;
							}
						}

						if (bSelected)
						{
							// The folder name is added once for each selected child, so a hidden
							// folder with three selected rows appears three times.
							MsgList.Add((string)TmpNode.Cells[1].Value);
						}
					}
				}
			}

			// 非表示項目が1個以上選択されていたらtrue
			if (0 < MsgList.Count)
			{
				bRet = true;
			}

			return bRet;
		}

		/// <summary>
		/// ツリーアイテムの折りたたみ情報を初期化する。
		/// </summary>
		public void InitGridTreeCollapse(TreeGridView treeGridView)
		{
			// Finds the dialog-info element under the "Project" root, creating the dialog folder
			// and the info element when they are missing, so the collapse list can always be read.
			EntityProvider pEntityHelper = new EntityProvider();
			IRoot pRoot = pEntityHelper.FindRoot("Project");
			IElement pFunctionRoot = ((IElement)pRoot).FindFirstDescendant(ProjectInfo.Functions.Types.FunctionsFolder);
            IElement pOnlineDeviceRoot = pFunctionRoot.FindFirstChild(ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder);
            if( null == pOnlineDeviceRoot )
            {
                pOnlineDeviceRoot = pEntityHelper.CreateElement(ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", pFunctionRoot);
            }
			// The info element is searched anywhere below the root, but when it is missing it is
			// created under the dialog folder found or created just above.
			IElement pPlcUpDownloadDlgInfo = ((IElement)pRoot).FindFirstDescendant(ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo);
			if (null == pPlcUpDownloadDlgInfo) 
			{
                pPlcUpDownloadDlgInfo = pEntityHelper.CreateElement(ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo,
                    "OnlineOperationDlgInfo", pOnlineDeviceRoot);
            }
			
			List<int> CollapseList;
			(pPlcUpDownloadDlgInfo as IOnlineOperationDlgInfo).GetPLCWriteCollapseList(out CollapseList);
			
			// 表示されているツリーの折りたたみ状態を更新する
			for (int iCnt = 0; iCnt < treeGridView.Nodes[0].Nodes.Count; iCnt++)
			{
				TreeGridNode TmpNode;
				TmpNode = treeGridView.Nodes[0].Nodes[iCnt];
				// CollapseList holds ImageIndex values; each top-level folder whose kind is in the
				// list is collapsed, and folders not in the list are left as they are.
				for (int nCnt = 0; nCnt < CollapseList.Count(); nCnt++)
				{
					if (CollapseList[nCnt] == TmpNode.ImageIndex)
					{
						TmpNode.Collapse();
					}
				}
			}
		}
		
		/// <summary>
		/// 子ツリーノードを作成する(区分指定・読み込みタブ)
		/// Create Read Safety Child Tree
		/// </summary>
		/// <param name="treeGroupKind">フォルダ種別</param>
		/// <param name="treeSafetyKind">安全ファイル種別</param>
		/// <param name="treeSafetyKindSub">安全ファイル種別サブ項目（書き込みメモリ利用容量用）</param>
		/// <param name="treeGeneralKind">汎用ファイル種別</param>
		/// <param name="szFileKind">項目名称</param>
		/// <param name="TreeBaseitem">ベースアイテム</param>
		/// <param name="listFileTree">ファイルツリー情報のリスト</param>
		/// <param name="iDetailButton">詳細ボタンの有無</param>
		public void CreateReadSafetyChildTree(TreeItemKind treeGroupKind, TreeItemKind treeSafetyKind, TreeItemKind treeSafetyKindSub, TreeItemKind treeGeneralKind,
			string szFileKind, TreeGridNode TreeBaseitem, List<FileTreeItemData> listFileTree, int iDetailButton)
		{
			// Works in two passes: the first creates the folder at the first item of any of the
			// three kinds, and the second adds a row for every such item, so the folder also comes
			// before items that appear earlier in the list than its first match.
			TreeGridNode folderNode = null;
			string btnFolder = "";
			string btnItem = "";
			bool bGenerEraseCheckBox = false;

			if (DEDATIL_BTN_FOLDER == iDetailButton)
			{
				btnFolder = m_pcReadWriteCtrl.GetString(GXW3StringID.L000NFW0F00);
			}
			else if (DEDATIL_BTN_ITEM == iDetailButton)
			{
				btnItem = m_pcReadWriteCtrl.GetString(GXW3StringID.L000NFW0F00);
			}

			// 区分が一致する最初の項目でフォルダを生成する
			foreach (var item in listFileTree)
			{
				// 区分が一致するもののみ対象
				if (treeSafetyKind == item.Kind || treeGeneralKind == item.Kind || treeSafetyKindSub == item.Kind)
				{
					if (!bGenerEraseCheckBox)
					{
						// bGenerEraseCheckBox only marks that the folder now exists; later matches
						// in this pass do nothing.
						bGenerEraseCheckBox = true;

						// フォルダ生成
						folderNode = TreeBaseitem.Nodes.Add(null, szFileKind, null, null, null, btnFolder, null, null, null);
						folderNode.DefaultCellStyle.BackColor = Color.FromArgb(colBkRed, colBkGreen, colBkBlue);
						folderNode.Cells[1].Style.ForeColor = Color.FromArgb(colForeRed, colForeGreen, colForeBlue);
						folderNode.Cells[1].Style.Font = new Font(DefaultFont, FontStyle.Bold);
						folderNode.ImageIndex = (int)treeGroupKind;
						folderNode.Cells[2] = CreateItemCheckBox();

						// The column 3 check box depends on the kind of the first matching item
						// alone, together with m_bArea and m_bReady.
						if (TreeItemKind.FileRegstor != item.Kind && m_bArea && m_bReady)
						{
							folderNode.Cells[3] = CreateItemCheckBox();
						}

						if (!string.IsNullOrEmpty(btnFolder))
						{
							folderNode.Cells[5] = CreateItemButton();
						}
					}
				}
			}

			// 区分が一致する全ての項目を表示する
			foreach (var item in listFileTree)
			{
				// 区分が一致するもののみ対象
				if (treeSafetyKind == item.Kind || treeGeneralKind == item.Kind || treeSafetyKindSub == item.Kind)
				{
					if (folderNode != null)
					{
						// SetCellValue is not called for these rows, so their cell 8 Tag stays
						// null and GetCellValue returns zero sizes for them.
						TreeGridNode node
							= folderNode.Nodes.Add(
								  null, item.FileName, null, null, null, btnItem, item.Sentence, item.time.ToString(), item.size.ToString());
						node.ImageIndex = (int)item.Kind;
						// ドライブ番号別にチェックボックスを出す
						if (4 == item.DriveNo)
						{
							node.Cells[2] = CreateItemCheckBox();
						}
						else if (2 == item.DriveNo)
						{
							node.Cells[3] = CreateItemCheckBox();
						}
						else
						{
							node.Cells[4] = CreateItemCheckBox();
						}
						if (!string.IsNullOrEmpty(btnItem))
						{
							node.Cells[5] = CreateItemButton();
						}

						if (!item.CompiledFlag)
						{
							node.Cells[1].Style.ForeColor = Color.DarkGray;
						}
					}
				}
			}

			// ラダー：ベースアイテムにプログラムメモリの設定ボタンを配置する
			if ((null != folderNode) && (TreeItemKind.ProgramFolder == treeGroupKind))
			{
				ProgramDetailSetting prmDetail = new ProgramDetailSetting();
				// Program folders here use mode 1 with a fixed value of 5 instead of the Kind
				// value that CreateReadChildTree passes.
				prmDetail.Initialize(folderNode, m_pcReadWriteCtrl, 1, 5);
				prmDetail.Dispose();
			}
		}
	}
}
