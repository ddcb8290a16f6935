/*
 * Builds and drives the "read" tab of the PLC data operation dialog: it turns file records
 * reported by the PLC into tree rows, saves and restores the check boxes in the three drive
 * columns, and runs the read itself. All tree work goes through GridData, which the dialog
 * constructor points at treeGridView; ParentDialog.NewReadFlag decides both which tree builder
 * runs and whether compile-state bookkeeping is gathered before the read. Do walks the checked
 * items, closes tools and asks for confirmation where the item kinds require it, runs the
 * security, symbol and SD card checks, then calls m_pcReadWriteCtrl.PLCRead. After a normal read
 * it adjusts compile flags in the project entity tree and reconciles the safety program settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AdvancedDataGridView;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;





namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Utility.Managed.Parameter;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
    using Mileria.GXW3.HardwareInfo.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
    using User = Mileria.GXW3.Entity.Managed.Base.User;

    /// <summary>
    /// 「読み出し」タブ表示クラス
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1710", Justification = "Removing this warning is not yet planned.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1505")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506")]
    public partial class TabPageOnlineRead : TabPageOnline
    {
        #region コンストラクタ
        /// <summary>
        /// RWTabPageコンストラクタ
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1804")]
        public TabPageOnlineRead()
        {
            // Unlike the dialog constructor below, this one only builds the controls and does not
            // assign GridData.
            InitializeComponent();
        }

        /// <summary>
        /// ReadTabPageコンストラクタ
        /// </summary>
        /// <param name="pd">PLCDataOperationDlgのインスタンス</param>
        public TabPageOnlineRead(PLCDataOperationDlg pd)
            :
            base(pd)
        {
            // InitializeComponent is what creates treeGridView, so GridData can only be pointed at
            // it afterward; tree building, saving check states and expanding or collapsing all
            // read the grid through GridData.
            InitializeComponent();
            GridData = treeGridView;
        }
        #endregion

        #region ツリー作成

        #region [CreateTreeSub]ツリー作成
        /// <summary>
        /// ツリー作成中
        /// </summary>
        /// <param name="aNode">ツリーアイテム</param>
        /// <param name="aList">ファイル情報リスト</param>
        /// <param name="aEMode">モード</param>
        /// <param name="plcFileList">PLC上のファイルリスト</param>
        /// <param name="aVerifyType">入力整合モード</param>
        protected override void CreateTreeSub(TreeGridNode aNode,
                                              List<FileTreeItemData> aList,
                                              Mode aEMode,
                                              Dictionary<int, ReadPLCFileTreeViewData> plcFileList,
                                              int aVerifyType = 0)
        {
            // ParentDialog.NewReadFlag picks one of the two builders; in both cases the mode
            // handed on is fixed to Mode.Read.
            if (!ParentDialog.NewReadFlag)
            {
                CreateReadTree(aNode, aList, Mode.Read);
            }
            else
            {
                CreateNewReadTree(aNode, aList, Mode.Read);
            }

        }
        #endregion

        #region[CreateTreeItem]ツリーアイテムリストを作成

        /// <summary>
        /// ツリーアイテムリストを作成
        /// </summary>
        /// <param name="FileTreeData">ファイルツリー情報</param>
        /// <param name="PLCDataOnProgramMemory">プログラムメモリ上のファイル情報リスト</param>
        /// <returns>ツリーアイテムリスト</returns>
        public FileTreeItemData CreateTreeItem(ReadPLCFileData FileTreeData, List<ReadPLCFileData> PLCDataOnProgramMemory)
        {
            // The support value for user operation on the local CPU decides below which drive's
            // unit data gets the plain row and when program memory size is copied from the file
            // size; the values 4 and 5 are always tested together.
            int nSupportUserOperation = m_pcReadWriteCtrl.GetSupportInfo((int)eCPU.LocalCPU, ((int)eFunction.UserOpeAvailablility));

            // The PLC file type code is cast straight to TreeItemKind, so it is compared against
            // the enum's numeric values.
            TreeItemKind currentFileType = (TreeItemKind)FileTreeData.usFileType;

            // The last-modified date is unpacked from the packed MS-DOS layout: bits 9–15 hold
            // years counted from 1980, bits 5–8 the month and bits 0–4 the day.
            int year = ((FileTreeData.usLastDay >> 9) & 0x7F) + 1980;
            int month = ((FileTreeData.usLastDay >> 5) & 0x0F);
            int day = (FileTreeData.usLastDay & 0x1F);
            // The time uses the same packed layout: bits 11–15 are the hour, bits 5–10 the minute,
            // and bits 0–4 the seconds in two-second units, so a seconds field of 29 gives 58
            // seconds. These parts are only used in the last branch below.
            int hour = ((FileTreeData.usLastTime >> 11) & 0x1F);
            int minute = ((FileTreeData.usLastTime >> 5) & 0x3F);
            int seconds = (FileTreeData.usLastTime & 0x1F) * 2;

            FileTreeItemData item;
            // Unit data on a non-intelligent drive takes the plain branch when it sits on a drive
            // other than the one excluded for this support value. Examples: support 1 with drive
            // CPU is taken (not SD); support 4 with drive SD is taken (not CPU); support 4 with
            // drive CPU fails the test and falls through to the general branch, where it gets a
            // decoded date and program memory size.
            if ((currentFileType == TreeItemKind.UnitData || currentFileType == TreeItemKind.UnitDataQ) &&
                (FileTreeData.lDriveType != (long)DriveType.Intelligent) &&
                ((nSupportUserOperation != 4 && nSupportUserOperation != 5
                  && FileTreeData.lDriveType != (long)DriveType.SD) ||
                 ((nSupportUserOperation == 4 || nSupportUserOperation == 5) && FileTreeData.lDriveType != (long)DriveType.CPU)))
            {
                // Unit-data rows carry default(DateTime) instead of the decoded timestamp, get a
                // detail element ID, and have no program memory size set here.
                item = new FileTreeItemData(false, currentFileType, FileTreeData.szFileName, 0,
                                            CreateDetailDataElement(currentFileType, FileTreeData.szFileName),
                                            (ulong)FileTreeData.lDriveType, FileTreeData.szTitleData,
                                            (ulong)FileTreeData.lFileSize, default(DateTime), true, false);
            }
            else
            {
                if (currentFileType == TreeItemKind.SimpleMotion)
                {
                    // Simple motion rows get detail ID 0 and DateTime.Now rather than the
                    // timestamp decoded above.
                    item = new FileTreeItemData(false, currentFileType, FileTreeData.szFileName, 0, 0, (ulong)FileTreeData.lDriveType, FileTreeData.szTitleData,
                                               (ulong)FileTreeData.lFileSize, DateTime.Now, true, false);
                    if ((nSupportUserOperation == 4 || nSupportUserOperation == 5) && (FileTreeData.lDriveType == (long)DriveType.CPU))
                    {
                        // Program memory size mirrors the file size only for support values 4 or 5
                        // on the CPU drive; other cases keep whatever the constructor set.
                        item.programMemorySize = (long)item.size;
                    }
                }
                else if (currentFileType == TreeItemKind.MotionUnit)
                {
                    // Motion unit rows are handled exactly like simple motion rows: detail ID 0,
                    // the current time, and the same program memory size rule.
                    item = new FileTreeItemData(false, currentFileType, FileTreeData.szFileName, 0, 0, (ulong)FileTreeData.lDriveType, FileTreeData.szTitleData,
                                               (ulong)FileTreeData.lFileSize, DateTime.Now, true, false);
                    if ((nSupportUserOperation == 4 || nSupportUserOperation == 5) && (FileTreeData.lDriveType == (long)DriveType.CPU))
                    {
                        item.programMemorySize = (long)item.size;
                    }
                }
                else
                {
                    // Every other kind gets its detail element ID and the timestamp decoded above;
                    // SetProgramMemorySize then fills the size from the program memory list, and
                    // item is passed by ref so the helper may change or replace it.
                    item = new FileTreeItemData(false, currentFileType, FileTreeData.szFileName, 0,
                                                CreateDetailDataElement(currentFileType, FileTreeData.szFileName),
                                                (ulong)FileTreeData.lDriveType, FileTreeData.szTitleData,
                                                (ulong)FileTreeData.lFileSize, CreateDateTime(year, month, day, hour, minute, seconds), true, false);
                    RWTabPage.SetProgramMemorySize(FileTreeData, PLCDataOnProgramMemory, ref item);
                }
            }
            return item;
        }
        #endregion

        #region [CreateDetailDataElement()] 詳細設定データのID作成

        /// <summary>
        /// 詳細設定データのEntityIDを作成する
        /// </summary>
        /// <param name="Kind">ツリーアイテム種別</param>
        /// <param name="szFileName">ファイル名</param>
        /// <returns>詳細設定データのEntityID</returns>
        public ulong CreateDetailDataElement(TreeItemKind Kind, string szFileName)
        {
            // Defaults address the per-user functions branch under the "User" root; the two device
            // comment kinds switch every part of the path to the "Project" root.
            ulong retElemId = 0;
            string rootName = "User";
            uint functionsFolderType = User.Functions.Types.FunctionsFolder;//ユーザ別機能 Folder
            uint onlineOperationDlgFolderType = User.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder;//ファンクションのルートフォルダ Type;
            uint type = User.Functions.OnlineOperationDlg.PLCDataOperation.Types.DeviceCommentSettingData;//ユーザ別機能 Type

            if (Kind == TreeItemKind.GlobalDeviceComment)
            {
                // Every global device comment file, whatever its name on the PLC, maps to this one
                // fixed element name, so all of them share a single detail element.
                szFileName = "Global_DeviceCommentSetting";
                rootName = "Project";
                functionsFolderType = ProjectInfo.Functions.Types.FunctionsFolder;//ファンクションフォルダ Type
                onlineOperationDlgFolderType = ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder;//ファンクションのルートフォルダ Type;
                type = ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.DeviceCommentSettingData;//デバイスコメント設定情報 Type
            }
            else if (Kind == TreeItemKind.LocalDeviceComment)
            {
                // Local device comments keep the file name, so each local comment file gets its
                // own detail element under the project branch.
                rootName = "Project";
                functionsFolderType = ProjectInfo.Functions.Types.FunctionsFolder;//ファンクションフォルダ Type
                onlineOperationDlgFolderType = ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder;//ファンクションのルートフォルダ Type;
                type = ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.DeviceCommentSettingData;//デバイスコメント設定情報 Type
            }

            // The element is looked up or created; the result is 0 only when a new element could
            // not be created.
            retElemId = GetDetailElementID(rootName, szFileName, functionsFolderType,
                                           onlineOperationDlgFolderType, type);

            return retElemId;
        }

        /// <summary>
        /// 詳細設定データのEntityIDを作成する
        /// </summary>
        /// <param name="rootName">ルート名</param>
        /// <param name="szDataName">データ名</param>
        /// <param name="functionsFolderType">ファンクションフォルダ Type</param>
        /// <param name="onlineOperationDlgFolderType">ファンクションのルートフォルダ Type</param>
        /// <param name="type">データ Type</param>
        /// <returns>詳細設定データのEntityID</returns>
        public ulong GetDetailElementID(string rootName, string szDataName, UInt32 functionsFolderType, UInt32 onlineOperationDlgFolderType, UInt32 type)
        {
            // The named root and the first functions folder under it are used without null checks,
            // so both are expected to exist before this is called.
            EntityProvider entityProvider = new EntityProvider();
            IRoot root = entityProvider.FindRoot(rootName);
            ulong retElemId = 0;
            IElement funcFld = root.FindFirstDescendant(functionsFolderType);//ユーザ別機能 Folder
            IElement onlineOpeDlgFolderElement = funcFld.FindFirstChild(onlineOperationDlgFolderType);//ファンクションのルートフォルダ Type;
            if (null == onlineOpeDlgFolderElement)
            {
                // A missing online operation folder is created under the functions folder with a
                // fixed name; later calls then find it by type through FindFirstChild.
                onlineOpeDlgFolderElement = entityProvider.CreateElement(onlineOperationDlgFolderType, "OnlineOperationDlgFolder", funcFld);
            }
            // Lookup is by name inside the folder, so repeated calls with the same name return the
            // same ID instead of creating duplicates.
            IElement itemElem = onlineOpeDlgFolderElement.FindChild(szDataName);
            if (null == itemElem)
            {
                // The new element gets the requested data type; if CreateElement returns null the
                // method returns 0.
                IElement elem = entityProvider.CreateElement(type, szDataName, onlineOpeDlgFolderElement);
                if (null != elem)
                {
                    retElemId = elem.Id;
                }
            }
            else
            {
                retElemId = itemElem.Id;
            }
            return retElemId;
        }
        #endregion

        #region [SetSelectedList] 選択済み一覧保持データ設定

        /// <summary>
        /// 選択済み一覧保持データ設定
        /// </summary>
        /// <param name="selectTreeList">保持データ</param>
        public override void SetSelectedList(List<PLCDataOpeCheckData> selectTreeList)
        {
            // A null list is left alone; otherwise it is cleared first so it holds only the
            // current grid's state.
            if (selectTreeList == null)
            {
                return;
            }
            selectTreeList.Clear();

            // With no root node the list stays empty.
            if (0 == GridData.Nodes.Count)
            {
                return;
            }

            // Only two levels are walked: the groups under the first root node and the file rows
            // under each group. Columns 2 to 4 are the CPU, SD and intelligent drive columns, in
            // the order the designer adds them.
            for (int index = 0; index < GridData.Nodes[0].Nodes.Count; index++)
            {
                TreeGridNode nodeTypeData = GridData.Nodes[0].Nodes[index];

                for (int index2 = 0; index2 < nodeTypeData.Nodes.Count; index2++)
                {
                    for (int nTergetCol = 2; nTergetCol <= 4; nTergetCol++)
                    {
                        // A null cell is skipped, so only cells holding a check value produce an
                        // entry; one row can yield up to three entries, one per drive column.
                        if (nodeTypeData.Nodes[index2].Cells[nTergetCol].Value != null)
                        {
                            PLCDataOpeCheckData tempData = new PLCDataOpeCheckData();
                            // Each entry is stored as strings: the check value as "True" or
                            // "False", the row's image index as the file type, the name from
                            // column 1 and the column index as "2", "3" or "4"; InitGridChecked
                            // parses these back to find the same cell.
                            tempData.Checked = ((bool)nodeTypeData.Nodes[index2].Cells[nTergetCol].Value).ToString();
                            tempData.FileType = nodeTypeData.Nodes[index2].ImageIndex.ToString();
                            tempData.Name = (string)nodeTypeData.Nodes[index2].Cells[1].Value;
                            tempData.TergetCol = nTergetCol.ToString();
                            selectTreeList.Add(tempData);
                        }
                    }
                }
            }
        }

        #endregion

        #endregion

        #region [InitGridChecked]ツリー状態初期化
        /// <summary>
        /// ツリー状態初期化
        /// </summary>
        /// <param name="treeGridView">TreeGridViewのインスタンス</param>
        private void InitGridChecked(TreeGridView treeGridView)
        {
            // The trace scope wraps the whole method; its message shows the grid's column count,
            // or "null" when no grid is passed.
            using (GXTrace<TracePLCDialong>.TraceIO(() => string.Format("InitGridChecked( column:{0} )", treeGridView != null ? treeGridView.ColumnCount.ToString() : "null"), null))
            {
                // With no saved entries there is nothing to restore, so the grid keeps its current
                // check values.
                if (null == m_OnlineSelectTreeList)
                {
                    return;
                }

                if (0 == m_OnlineSelectTreeList.Count)
                {
                    return;
                }

                // Nodes[0] is indexed only after CheckTreeGridView accepts the grid.
                if (!CheckTreeGridView(treeGridView))
                {
                    return;
                }

                // Every file row is compared with every saved entry and each of the three drive
                // columns, so the work grows as rows × entries × 3.
                for (int index = 0; index < treeGridView.Nodes[0].Nodes.Count; index++)
                {
                    //ドライブタイプイメージを取得
                    TreeGridNode nodeTypeData = treeGridView.Nodes[0].Nodes[index];

                    for (int index2 = 0; index2 < nodeTypeData.Nodes.Count; index2++)
                    {
                        for (int index3 = 0; index3 < m_OnlineSelectTreeList.Count; index3++)
                        {
                            // Entries for any column other than 2, 3 or 4 are skipped; these are
                            // the only values SetSelectedList writes.
                            if ("2" != m_OnlineSelectTreeList[index3].TergetCol && "3" != m_OnlineSelectTreeList[index3].TergetCol &&
                                "4" != m_OnlineSelectTreeList[index3].TergetCol)
                            {
                                continue;
                            }

                            for (int nCheckboxIndex = 2; nCheckboxIndex <= 4; nCheckboxIndex++)
                            {
                                // Cells without a value are never given one, so restoring cannot
                                // add a check box to a drive that had none.
                                if (nodeTypeData.Nodes[index2].Cells[nCheckboxIndex].Value == null)
                                {
                                    continue;
                                }
                                int imageType;
                                int nCheckedColumn;
                                // A failed parse leaves 0; a column of 0 never equals 2 to 4, so
                                // such an entry restores nothing.
                                int.TryParse(m_OnlineSelectTreeList[index3].FileType, out imageType);
                                int.TryParse(m_OnlineSelectTreeList[index3].TergetCol, out nCheckedColumn);
                                // A cell is restored only when name, image index and column all
                                // match the entry, so files with the same name but a different
                                // type stay apart.
                                if (((string)nodeTypeData.Nodes[index2].Cells[1].Value == m_OnlineSelectTreeList[index3].Name) &&
                                    (nodeTypeData.Nodes[index2].ImageIndex == imageType) && (nCheckboxIndex == nCheckedColumn))
                                {
                                    bool matched;
                                    // bool.TryParse accepts "True" or "False" in any case; a value
                                    // it cannot parse gives false, which unchecks the cell.
                                    bool.TryParse(m_OnlineSelectTreeList[index3].Checked, out matched);
                                    nodeTypeData.Nodes[index2].Cells[nCheckboxIndex].Value = matched;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region [ChangeTreeState] ツリーをすべて開く・閉じる操作

        /// <summary>
        /// ツリーをすべて開く・閉じる操作
        /// </summary>
        public override void ChangeTreeState()
        {
            // The first root node must exist, since it is indexed without a check; the loop only
            // records whether any group under it reports IsSited and does not stop early.
            bool onLine = false;
            for (int index = 0; index < GridData.Nodes[0].Nodes.Count; index++)
            {
                if (GridData.Nodes[0].Nodes[index].IsSited)
                {
                    onLine = true;
                }
            }

            // If any group reports IsSited the whole grid is collapsed, otherwise it is expanded.
            if (onLine)
            {
                CollapseAll(GridData);
            }
            else
            {
                ExpandAll(GridData);
            }

        }
        #endregion

        #region [DoRead] 読み出し処理

        #region [Do] 読み出し処理
        /// <summary>
        /// 読み出し処理
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">送受信引数格納クラスデータ</param>
        /// <param name="Handle">ウィンドウハンドル</param>
        /// <returns>処理結果</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1505")]
        public override uint Do(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle)
        {
            // The result starts as a read error and becomes NORMAL_COMP only when a checked item
            // passes the tool checks; with nothing checked it stays unchanged, and unless a
            // confirmation step cancels, the final else turns it into SEL_TREE.
            uint ret = (uint)eRETURN_CODE.PLC_READ_ERR;

            IHWInfoProvider iHWInfoProvider;
            // Support information is fetched here through the service bus hardware provider, using
            // the same CPU and function codes that CreateTreeItem passes to m_pcReadWriteCtrl.
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out iHWInfoProvider);
            int nSupportUserOperation = iHWInfoProvider.GetSupportInfo((int)eCPU.LocalCPU, ((int)eFunction.UserOpeAvailablility));

            // For support value 1, system info and standard module parameters must be checked
            // together or both left out; exactly one of them stops the read before any tool is
            // closed.
            if (nSupportUserOperation == 1 && !CheckParameterExist(ref stPcReadWriteItemDataList))
            {
                return (uint)eRETURN_CODE.CANT_OPERATE_READ;
            }

            // These flags only ever go from false to true as the checked items are scanned; the
            // two-slot arrays are filled by CheckReadItemCheckStatus_Nexus.
            bool cpuParamChecked = false;
            bool unitParamChecked = false;
            bool[] slaveParamChecked = new bool[2];
            bool[] positioningDataChecked = new bool[2];
            bool[] portSettingChecked = new bool[2];
            bool isExistItemUnderIntellectCPU = false;
            uint intellectDriveNo = 0;
            // displayID stays 0 unless a memory-card kind sets it below; CheckSecurityInfoRead
            // receives it by ref and may replace it, and its returned value steers the later error
            // and uncompile handling.
            ulong displayID = 0;

            // チェックしたアイテムのコントロールタイプの取得
            for (int index = 0; index < stPcReadWriteItemDataList.ItemDataList.Count; index++)
            {
                // チェックされていない場合は対象外
                if (!stPcReadWriteItemDataList.ItemDataList[index].Cheked)
                {
                    // Unchecked rows affect none of the flags, the drive number or the result.
                    continue;
                }

                // Each of the four blocks closes one tool for its set of kinds and returns CANC at
                // once if that close does not succeed; the closes run in this order, so a cancel
                // in a later block comes after earlier closes have already run.
                if ((int)TreeItemKind.SystemInfo == stPcReadWriteItemDataList.ItemDataList[index].Kind ||
                    (int)TreeItemKind.StandardModuleParameter == stPcReadWriteItemDataList.ItemDataList[index].Kind ||
                    (int)TreeItemKind.MTSimpleMotion_Real == stPcReadWriteItemDataList.ItemDataList[index].Kind ||
                    (int)TreeItemKind.MTSimpleMotion_Switch == stPcReadWriteItemDataList.ItemDataList[index].Kind ||
                    (int)TreeItemKind.LocalLabel == stPcReadWriteItemDataList.ItemDataList[index].Kind ||
                    (int)TreeItemKind.MTLocalLabel_Real == stPcReadWriteItemDataList.ItemDataList[index].Kind)
                {
                    //シンプルモーション モーションユニットツールが開いている場合は処理中断
                    if (!CloseSimpleMotionTool())
                    {
                        return (uint)eRETURN_CODE.CANC;
                    }
                }

                if ((int)TreeItemKind.SystemInfo == stPcReadWriteItemDataList.ItemDataList[index].Kind ||
                    (int)TreeItemKind.StandardModuleParameter == stPcReadWriteItemDataList.ItemDataList[index].Kind ||
                    (int)TreeItemKind.LocalLabel == stPcReadWriteItemDataList.ItemDataList[index].Kind ||
                    (int)TreeItemKind.MTLocalLabel_Real == stPcReadWriteItemDataList.ItemDataList[index].Kind)
                {
                    //ドライブ/スレーブ 管理ツールが開いている場合は処理中断
                    if (!CloseDriveSlaveTools())
                    {
                        return (uint)eRETURN_CODE.CANC;
                    }
                }

                if ((int)TreeItemKind.SystemInfo == stPcReadWriteItemDataList.ItemDataList[index].Kind ||
                    (int)TreeItemKind.StandardModuleParameter == stPcReadWriteItemDataList.ItemDataList[index].Kind ||
                    (int)TreeItemKind.MTSimpleMotion_Real == stPcReadWriteItemDataList.ItemDataList[index].Kind ||
                    (int)TreeItemKind.MTGlobalLabel_Real == stPcReadWriteItemDataList.ItemDataList[index].Kind ||
                    (int)TreeItemKind.LocalLabel == stPcReadWriteItemDataList.ItemDataList[index].Kind ||
                    (int)TreeItemKind.MTLocalLabel_Real == stPcReadWriteItemDataList.ItemDataList[index].Kind)
                {
                    //モーションユニットツール/標準ユニットパラメータ設定が開いている場合は処理中断
                    if (!CloseMotionUnitTool())
                    {
                        return (uint)eRETURN_CODE.CANC;
                    }
                }

                if ((int)TreeItemKind.SystemInfo == stPcReadWriteItemDataList.ItemDataList[index].Kind ||
                     (int)TreeItemKind.StandardModuleParameter == stPcReadWriteItemDataList.ItemDataList[index].Kind ||
                     (int)TreeItemKind.MTLocalLabel_Real == stPcReadWriteItemDataList.ItemDataList[index].Kind ||
                     (int)TreeItemKind.GlobalLabel == stPcReadWriteItemDataList.ItemDataList[index].Kind)
                {
                    //安全シミュレータが開いている場合は処理中断
                    if (!CloseCipSafetyTool())
                    {
                        return (uint)eRETURN_CODE.CANC;
                    }
                }

                // Reaching this line for any checked item marks the request as non-empty; later
                // checks may still replace this value.
                ret = (uint)eRETURN_CODE.NORMAL_COMP;

                // The CPU-side and unit-side flags gather across all checked items and feed the
                // confirmation dialog after the loop.
                CheckReadItemCheckStatus(stPcReadWriteItemDataList.ItemDataList[index].Kind,
                          ref cpuParamChecked,
                          ref unitParamChecked);

                CheckReadItemCheckStatus_Nexus(stPcReadWriteItemDataList.ItemDataList[index],
                                          ref slaveParamChecked,
                                          ref positioningDataChecked,
                                          ref portSettingChecked);


                // Kind is a plain int, so values from eCtrlType and TreeItemKind are tested side
                // by side. Each match requests the security check, and the drive number of the
                // last matching item wins.
                if ((int)eCtrlType.SD == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)eCtrlType.PRG == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)TreeItemKind.QnPLC == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)TreeItemKind.Logging == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)eCtrlType.PRAM == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)TreeItemKind.LocalDeviceComment == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)eCtrlType.GlobalDeviceComment == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)TreeItemKind.BdModuleData == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)TreeItemKind.MechatrolinkUnit == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)TreeItemKind.StandardModuleParameter == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)TreeItemKind.MTLocalLabel_Real == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)TreeItemKind.ModuleFb == stPcReadWriteItemDataList.ItemDataList[index].Kind
                     || (int)TreeItemKind.ModuleFbSafety == stPcReadWriteItemDataList.ItemDataList[index].Kind)
                {
                    // イテリジェントCPUのステートの取得、アイテムが存在するかどうかのチェック
                    isExistItemUnderIntellectCPU = true;
                    intellectDriveNo = stPcReadWriteItemDataList.ItemDataList[index].DriveNo;
                    // For support values 4 or 5 the SD drive number is replaced by 0 before the
                    // security check receives it.
                    if (nSupportUserOperation == 4 || nSupportUserOperation == 5)
                    {
                        if (intellectDriveNo == (uint)DriveType.SD)
                        {
                            intellectDriveNo = 0;
                        }
                    }
                }

                // A narrower set than above: standard module parameters, MT local labels and
                // module FBs request the security check but do not set the memory-card display ID.
                if ((int)eCtrlType.SD == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)eCtrlType.PRG == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)TreeItemKind.QnPLC == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)TreeItemKind.Logging == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)eCtrlType.PRAM == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)TreeItemKind.LocalDeviceComment == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)eCtrlType.GlobalDeviceComment == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)TreeItemKind.BdModuleData == stPcReadWriteItemDataList.ItemDataList[index].Kind
                    || (int)TreeItemKind.MechatrolinkUnit == stPcReadWriteItemDataList.ItemDataList[index].Kind)
                {
                    displayID = (ulong)SecurityLockRange.MemoryCardToOtherDevice;
                }
            }

            //システム情報、グローバルラベル、ローカルラベルがチェックされていない時
            if (!cpuParamChecked)
            {
                // When unit-side items are checked without any CPU-side item, the user must
                // confirm; the default button is the second one (No), and answering No cancels the
                // read.
                if (unitParamChecked &&
                    DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(
                        m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_PLCREAD_UNITPARAM_ONLY_CONFIRM)
                      , MessageBoxButtons.YesNo
                      , MessageBoxDefaultButton.Button2))
                {
                    return (uint)eRETURN_CODE.CANC;
                }
            }

            // A false result from the slave unit check cancels before any security check or read
            // starts.
            if (!CheckSlaveUnitSettingToRead(positioningDataChecked, slaveParamChecked, portSettingChecked))
            {
                return (uint)eRETURN_CODE.CANC;
            }

            if (isExistItemUnderIntellectCPU)
            {
                // The security check runs only for kinds flagged in the loop and overwrites the
                // result, so the NORMAL_COMP set in the loop does not survive it.
                ret = m_pcReadWriteCtrl.CheckSecurityInfoRead(intellectDriveNo, "", false, false, ref displayID);
                if (ret == (uint)eRETURN_CODE.PLC_READ_ERR)
                {
                    // A security-lock error is reported to the user and turned into a cancel; any
                    // other read error keeps its code and the controller's last application error
                    // is saved for later reporting.
                    if ((ulong)SecurityLockRange.SecurityLockError == displayID)
                    {
                        System.Windows.Forms.MessageBox.Show(
                            m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_SECURITYINFO_NOUSESECURITYKEY)
                          , PLCDataOperationMessage.Instance.GetString((Resource.StringTable.Managed.GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME)
                          , MessageBoxButtons.OK
                          , MessageBoxIcon.Asterisk);
                        ret = (uint)eRETURN_CODE.CANC;
                    }
                    else
                    {
                        m_ulLastFailedAppError = m_pcReadWriteCtrl.GetLastAppErrorCode();
                    }
                }

                // Any non-zero result from the security step ends the read here.
                if (0 != ret)
                {
                    return ret;
                }
            }

            if (ret == (uint)eRETURN_CODE.NORMAL_COMP)
            {
                // A request the controller cannot read symbolic information for is rejected before
                // the SD card check.
                if (!m_pcReadWriteCtrl.CanReadSymbolicInfoFromCPU(stPcReadWriteItemDataList))
                {
                    return (uint)eRETURN_CODE.INVALID_FILETYPE_SET;
                }

                // Any SD card check result other than normal completion is returned unchanged.
                ret = CheckSDMemoryCard(stPcReadWriteItemDataList, Mode.Read);
                if (ret != (uint)eRETURN_CODE.NORMAL_COMP)
                {
                    return ret;
                }

                // SortLastItem is applied to the list before CheckPouLink and PLCRead receive it.
                SortLastItem(stPcReadWriteItemDataList);
                bool rebuildInstance = false;
                // CheckPouLink both decides whether to continue and sets rebuildInstance through
                // out, which is used before and after PLCRead.
                if (CheckPouLink(stPcReadWriteItemDataList, out rebuildInstance))
                {
                    EntityProvider entityProvider = new EntityProvider();

                    // PLCから読み出したときの、プロジェクト配下ビルドインラベルにあるスムージングで使用するFB/関数にチェック状態が付いているかを判定するためのリストを作成
                    List<ulong> id_list_organized_by_UsedType = new List<ulong>();
                    // The compile-state list is only built for the non-new read; for a new read it
                    // stays empty, so bRootCompiledFlag below stays true.
                    if (!ParentDialog.NewReadFlag)
                    {
                        IRoot rootProjectSetting = entityProvider.FindRoot("Project");

                        if (rootProjectSetting != null)
                        {
                            // シミュレーション用：ビルトインライブラリにあるシミュレーション用のFB/関数のIDをリスト化する
                            IElement[] fbOfbulitinLib = new IElement[] { };
                            // The lists default to empty arrays, so a missing library folder
                            // simply excludes nothing.
                            IElement ele = rootProjectSetting.FindFirstDescendant(ProjectInfo.Project.Types.BuildinLibFbFunFolder);
                            if (ele != null)
                            {
                                fbOfbulitinLib = ele.FindDescendants(ProjectInfo.Project.Types.CompilableData);
                            }

                            // シミュレーション用：MCパーツライブラリにあるシミュレーション用のFB/関数のIDをリスト化する
                            IElement[] fbOfMCPartsLib = new IElement[] { };
                            IElement ele2 = rootProjectSetting.FindFirstDescendant(ProjectInfo.Project.Types.MCPartsLibFolder);
                            if (ele2 != null)
                            {
                                fbOfMCPartsLib = ele2.FindDescendants(ProjectInfo.Project.Types.CompilableData);
                            }

                            // シミュレーション用：ビルトインライブラリにもMCパーツライブラリにもない、かつ、スムージングで使用するFB/関数のIDをリスト化する
                            // シミュレーション用：スムージングで使用するFB/関数のことをByLabelのFB/関数と呼ぶ
                            foreach (IElement eForAllData in rootProjectSetting.FindDescendants(ProjectInfo.Project.Types.CompilableData))
                            {
                                bool isBuiltinFbOfMC = false;
                                // Membership is checked by element Id with a linear scan of each
                                // library list, so the cost grows as project data × library size.
                                foreach (IElement fbBuiltInLib in fbOfbulitinLib)
                                {
                                    if (fbBuiltInLib.Id == eForAllData.Id)
                                    {
                                        isBuiltinFbOfMC = true;
                                        break;
                                    }
                                }

                                bool isMCPartsOfMC = false;
                                foreach (IElement fileOfMCPartsLib in fbOfMCPartsLib)
                                {
                                    if (fileOfMCPartsLib.Id == eForAllData.Id)
                                    {
                                        isMCPartsOfMC = true;
                                        break;
                                    }
                                }

                                // An ID is kept only when the data is in neither library, has no
                                // '@' in its name, and is not an FB, function, safety FB or safety
                                // function file.
                                if (!isBuiltinFbOfMC &&
                                    !isMCPartsOfMC &&
                                    -1 == eForAllData.Name.IndexOf('@') &&
                                    ProjectInfo.Project.Types.FbFile != eForAllData.Type &&
                                    ProjectInfo.Project.Types.FunFile != eForAllData.Type &&
                                    ProjectInfo.Project.Types.SafetyFbFile != eForAllData.Type &&
                                    ProjectInfo.Project.Types.SafetyFunFile != eForAllData.Type)
                                {
                                    id_list_organized_by_UsedType.Add(eForAllData.Id);
                                }
                            }
                        }
                    }

                    //byLabelのFB/関数を再インスタンス化する
                    m_pcReadWriteCtrl.SetRebuildInstance(rebuildInstance);
                    // The rebuild setting is handed to the controller just before PLCRead, so the
                    // read gets the value computed by CheckPouLink.
                    ret = m_pcReadWriteCtrl.PLCRead(stPcReadWriteItemDataList, Handle);

                    // For kinds that needed the security check, the stored security version source
                    // is reset to None after the read, whatever its result.
                    if (isExistItemUnderIntellectCPU)
                    {
                        IOnlineOperationPLCDataOperation opePlcDataOperation
                            = entityProvider.FindRoot("User").FindFirstDescendant(User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation) as IOnlineOperationPLCDataOperation;
                        if (null != opePlcDataOperation)
                        {
                            opePlcDataOperation.SetSecurityVersionFromSourceInfo((int)SecurityVersionFromSourceInfo.None);
                        }
                    }

                    // A return of exactly 1 records the controller's last application error code.
                    if (1 == ret)
                    {
                        m_ulLastFailedAppError = m_pcReadWriteCtrl.GetLastAppErrorCode();
                    }

                    if (ret == (uint)eRETURN_CODE.NORMAL_COMP)
                    {
                        // Post-read steps run only after a normal completion; the safety checks
                        // can show messages and remove programs from the program setting list.
                        CheckConsistencySafetyProgSetting(stPcReadWriteItemDataList);

                        // When CheckPouLink asked for a rebuild, files that were not read are
                        // uncompiled and structures and EN/ENO return types are registered again
                        // from the read items.
                        if (rebuildInstance)
                        {
                            m_pcReadWriteCtrl.UnCompileNotReadFiles();
                            RegistStructureData();
                            RegistEnEnoReturnType(stPcReadWriteItemDataList);
                        }

                        //コンパイル済みかどうかのフラグを設定
                        bool bRootCompiledFlag = true;
                        // bRootCompiledFlag turns false as soon as any collected element is still
                        // uncompiled; IDs that no longer resolve to compilable data are ignored.
                        foreach (ulong elementId in id_list_organized_by_UsedType) // シミュレーション用：スムージングで使用するFB/関数のリストをループ
                        {
                            ICompilableData wk_data = entityProvider.FindElement(elementId) as ICompilableData; // シミュレーション用：スムージングで使用するFB/関数のインスタンスを取得
                            if (wk_data != null && !wk_data.CompiledFlag) // シミュレーション用：スムージングで使用するFB/関数に一度もコンパイルしていなかったら処理実施
                            {
                                bRootCompiledFlag = false; // シミュレーション用：PROJECT配下ビルドインラベルにスムージングで使用するFB/関数があり、かつ、チェック状態になっていない
                                break;
                            }
                        }

                        // These three calls run in this order, and the last two receive the same
                        // bRootCompiledFlag.
                        LocalCheckSymbolDbBuild(stPcReadWriteItemDataList);
                        LocalSetCompiledFlagForUsedFbFun(stPcReadWriteItemDataList, bRootCompiledFlag);
                        LocalSetUnCompiledFlgForNoExeTypePrgFile(bRootCompiledFlag);

                        bool bIsSetLabelCheckSumUsedFlag = false;
                        // The label checksum flag starts false and is passed by ref.
                        LocalSetCompiledFlagForUsedLabelReferencedParameter(stPcReadWriteItemDataList, false, ref bIsSetLabelCheckSumUsedFlag);

                        // When the security check returned SourceToCpu, all data is marked
                        // uncompiled and the user is told afterward.
                        if (isExistItemUnderIntellectCPU && ((ulong)SecurityLockRange.SourceToCpu == displayID))
                        {
                            m_pcReadWriteCtrl.UncompiledAllData();
                            System.Windows.Forms.MessageBox.Show(
                                m_pcReadWriteCtrl.GetString(Resource.StringTable.Managed.GXW3StringID.IDS_SECURITYINFO_UNCOMPILEDALLDATA)
                              , PLCDataOperationMessage.Instance.GetString((Resource.StringTable.Managed.GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME)
                              , MessageBoxButtons.OK
                              , MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    // A refused POU link check cancels without reading.
                    ret = (uint)eRETURN_CODE.CANC;
                }
            }
            else
            {
                // Reached whenever the result is not normal completion at this point, which
                // includes the case where no item was checked.
                ret = (uint)eRETURN_CODE.SEL_TREE;
            }

            return ret;
        }

        /// <summary>
        /// 安全シナリオプログラム設定情報整合処理
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">（IN/OUT）送受信引数格納クラスデータ</param>
        private void CheckConsistencySafetyProgSetting(PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            // The consistency checks run only when a checked item is the CPU program setting
            // parameter.
            bool chkSelect = false;
            for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; ++i)
            {
                if (!stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                {
                    continue;
                }

                if ((int)eCtrlType.ParameterCpuProgSetting == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                {
                    chkSelect = true;
                    break;
                }
            }
            if (!chkSelect)
            {
                return;
            }

            //paramのシーケンスプログラムの設置情報で設定されているプログラムファイルが存在するかチェックする。
            if (!this.CheckExgistSafetyProgramFile())
            {
                PLCDataOperationMessage.Instance.ShowMessage(
                    Resource.StringTable.Managed.GXW3StringID.IDS_SAFETYSEQUENCEPROG_DELETE_CONFIRM,
                    null);
            }

            //paramのプログラム情報リストにある実行形式が安全設定になっているかチェックする。
            if (!this.CheckExecuteTypeSafetyProgramFile())
            {
                PLCDataOperationMessage.Instance.ShowMessage(
                    Resource.StringTable.Managed.GXW3StringID.IDS_SAFETYEXECUTETYPE_DIS_CONFIRM,
                    null);
            }
        }

        /// <summary>
        /// 安全シーケンスプログラムファイルの存在チェック
        /// </summary>
        private bool CheckExgistSafetyProgramFile()
        {
            // Returns true when there is no user operation element or no saved safety program
            // list. Example: saved {"MAIN_S"} with a project safety program "main_s" matches,
            // because names are compared ignoring case.
            EntityProvider ep = new EntityProvider();

            IOnlineOperationPLCDataOperation plcDataOperation
                = ep.FindRoot("User").FindFirstDescendant(User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation) as IOnlineOperationPLCDataOperation;
            if (null == plcDataOperation)
            {
                return true;
            }

            //ユーザ情報として保存している、安全シーケンスプログラム情報を取得
            List<string> safetyProgramSetting = new List<string>();
            plcDataOperation.GetSafetyProgramSettingList(ref safetyProgramSetting);
            if (0 >= safetyProgramSetting.Count)
            {
                return true;
            }

            //安全プログラムファイルを取得
            List<string> safetyProgramName = new List<string>();
            IElement[] programFiles = ep.FindRoot("Project").FindDescendants(ProjectInfo.Project.Types.ProgramFile);
            foreach (IElement programFile in programFiles)
            {
                // Program files that are not IProjectData count as Normal mode and are never
                // treated as safety programs.
                IProjectData pj = programFile as IProjectData;
                //安全モード
                uint mode = (null == pj) ? FunctionMode.Normal : pj.FunctionMode;
                // The mask test is true only when every bit of FunctionMode.Safety is set in the
                // program's mode.
                if (FunctionMode.Safety == (mode & FunctionMode.Safety))
                {
                    safetyProgramName.Add(programFile.Name);
                }
            }

            bool ret = true;
            // The first saved name with no matching safety program makes the result false and ends
            // the search.
            foreach (string name in safetyProgramSetting)
            {
                int index = safetyProgramName.FindIndex(delegate(string elm) { return elm.Equals(name, System.StringComparison.OrdinalIgnoreCase); });
                if (-1 == index)
                {
                    ret = false;
                    break;
                }
            }

            // After the comparison the saved list is written back empty, whatever the result, so a
            // later call returns true at the empty-list check.
            safetyProgramSetting.Clear();
            plcDataOperation.SetSafetyProgramSettingList(safetyProgramSetting);

            return ret;
        }

        /// <summary>
        /// 安全シナリオプログラムの実行形式チェック
        /// </summary>
        private bool CheckExecuteTypeSafetyProgramFile()
        {
            using (EntityProvider ep = new EntityProvider())
            {
                // Without the project-to-tree bridge the check passes and nothing is removed.
                IProjectAndTreeViewBridge bridge = ep.FindFirstElement(ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge, "Project") as IProjectAndTreeViewBridge;
                if (null == bridge)
                {
                    return true;
                }

                IElement[] programFiles = ep.FindRoot("Project").FindDescendants(ProjectInfo.Project.Types.ProgramFile);
                bool ret = true;
                List<string> nameDisconObj = new List<string>();
                foreach (IElement itr in programFiles)
                {
                    IProjectData pj = itr as IProjectData;
                    //安全モード
                    uint mode = (null == pj) ? FunctionMode.Normal : pj.FunctionMode;
                    if (FunctionMode.Safety == (mode & FunctionMode.Safety))
                    {
                        // Each safety program is mapped to its tree view element; programs with no
                        // tree element, or whose parent is not an ITreeViewCategory, are skipped.
                        ulong treeElemId = bridge.GetTreeViewElementId(itr.Id);
                        IElement treeItr = ep.FindElement(treeElemId, "Project");
                        if (null != treeItr)
                        {
                            ITreeViewCategory category = treeItr.Parent as ITreeViewCategory;
                            // A safety program under any category other than fixed scan,
                            // unregistered or no execution type fails the check and is queued for
                            // removal.
                            if ((null != category) &&
                                (ProjectInfo.TreeView.Types.FixedScanProgram != category.Type) &&
                                (ProjectInfo.TreeView.Types.UnregisteredProgram != category.Type) &&
                                (ProjectInfo.TreeView.Types.NoExecutionType != category.Type))
                            {
                                nameDisconObj.Add(itr.Name);

                                ret = false;
                            }
                        }
                    }
                }
                if ((0 < nameDisconObj.Count))
                {
                    // Removal happens inside the check, so the warning in the caller appears after
                    // the program setting list has already been changed.
                    DeleteSafetyProgForProgramSeeting(nameDisconObj);
                }
                return ret;
            }
        }

        /// <summary>
        /// プログラム情報設定から安全シーケンスプログラムを削除する。
        /// </summary>
        /// <param name="DeleteSafetyProgName">削除するプログラム名称</param>
        private void DeleteSafetyProgForProgramSeeting(List<string> DeleteSafetyProgName)
        {
            using (EntityProvider ep = new EntityProvider())
            {
                // Without the program setting element, or when reading its list fails, nothing is
                // changed.
                IParameterCpuProgramSetting progSetting = ep.FindFirstElement(ProjectInfo.Project.Types.ParameterCpuProgramSetting, "Project") as IParameterCpuProgramSetting;
                if (null == progSetting)
                {
                    return;
                }

                CGCParam_IntermediateParam_ProgramSetting param = new CGCParam_IntermediateParam_ProgramSetting();
                if (0 != progSetting.GetParameterData(NID.ProgramSetting_List, param))
                {
                    return;
                }

                List<ST_PARAM_PROGRAMSETTING> keepData = new List<ST_PARAM_PROGRAMSETTING>();
                // Entries are copied in their original order, leaving out names in the delete
                // list, compared ignoring case. Example: [MAIN, SAFE1, SAFE2] with delete
                // {"safe1"} leaves [MAIN, SAFE2]; an empty list is written back empty.
                UInt32 dataMax = 0;
                param.GetListSize(ref dataMax);
                for (UInt32 i = 0; i < dataMax; i++)
                {
                    ST_PARAM_PROGRAMSETTING stData = new ST_PARAM_PROGRAMSETTING();
                    param.GetAtData(i, ref stData);

                    int index = DeleteSafetyProgName.FindIndex(delegate(string elm) { return elm.Equals(stData.szProgramName, System.StringComparison.OrdinalIgnoreCase); });
                    if (-1 == index)
                    {
                        keepData.Add(stData);
                    }
                }

                //プログラム情報設定データクラスの初期化
                param = new CGCParam_IntermediateParam_ProgramSetting();
                foreach (ST_PARAM_PROGRAMSETTING itr in keepData)
                {
                    //プログラム情報設定データクラスの設定
                    param.AddData(itr);
                }

                // Writing needs StartSetupParameterData to succeed before SetParameterData;
                // EndSetupParameterData(1) is reached only when both return 0.
                if (0 != progSetting.StartSetupParameterData())
                {
                    return;
                }

                if (0 != progSetting.SetParameterData(NID.ProgramSetting_List, param))
                {
                    return;
                }

                progSetting.EndSetupParameterData(1);
            }

            return;
        }
        #endregion

        #region [CheckReadItemCheckStatus] CPU情報・標準ユニットパラメータチェック状態取得

        /// <summary>
        /// CPU情報・標準ユニットパラメータチェック状態取得
        /// </summary>
        /// <param name="nKind">対象コントロール種別</param>
        /// <param name="bSysCPUParamChecked">CPU情報チェック判別用</param>
        /// <param name="bUnitParamChecked">標準ユニットパラメータチェック判別用</param>
        private void CheckReadItemCheckStatus(int nKind, ref bool bSysCPUParamChecked,
                                              ref bool bUnitParamChecked)
        {
            // Flags are only ever raised, never cleared; a kind in neither group leaves both as
            // they were. Plain MTSimpleMotion counts on the CPU side, while its _Real, _Switch,
            // _Virtual and _Block variants count on the unit side.
            if ((int)TreeItemKind.SystemInfo == nKind || (int)TreeItemKind.LocalLabel == nKind ||
                (int)TreeItemKind.MTSimpleMotion == nKind || (int)TreeItemKind.GlobalLabel == nKind)
            {
                bSysCPUParamChecked = true;
            }
            else if ((int)TreeItemKind.StandardModuleParameter == nKind || (int)TreeItemKind.MTSimpleMotion_Real == nKind ||
                    (int)TreeItemKind.MTSimpleMotion_Switch == nKind || (int)TreeItemKind.MTSimpleMotion_Virtual == nKind ||
                    (int)TreeItemKind.MTLocalLabel_Real == nKind || (int)TreeItemKind.MTLocalLabel_Switch == nKind ||
                    (int)TreeItemKind.MTGlobalLabel_Real == nKind || (int)TreeItemKind.MTGlobalLabelSwitch == nKind ||
                    (int)TreeItemKind.MTSimpleMotion_Block == nKind)
            {
                bUnitParamChecked = true;
            }

        }
        #endregion

        #region [CheckParameterExist]CPU情報・標準ユニットパラメータ選択のチェック

        /// <summary>
        /// CPU情報・標準ユニットパラメータ選択のチェック
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">ツリー情報</param>
        private bool CheckParameterExist(ref PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            //システム情報が選択されているかを示すフラグ
            bool isSelectedCheckBox_SysCPUInfo = false;
            //標準ユニットパラメータが選択されているかを示すフラグ
            bool isSelectedCheckBox_StandardUnitParams = false;

            // The ref list is only read; the kinds of unchecked items are ignored.
            for (int index = 0; index < stPcReadWriteItemDataList.ItemDataList.Count; index++)
            {
                int kind = stPcReadWriteItemDataList.ItemDataList[index].Kind;
                bool isCheck = stPcReadWriteItemDataList.ItemDataList[index].Cheked;

                // システム情報の場合
                if ((int)TreeItemKind.SystemInfo == kind)
                {
                    if (isCheck)
                    {
                        isSelectedCheckBox_SysCPUInfo = true;
                    }
                }

                // 標準ユニットパラメータの場合
                if ((int)TreeItemKind.StandardModuleParameter == kind)
                {
                    if (isCheck)
                    {
                        isSelectedCheckBox_StandardUnitParams = true;
                    }
                }
            }

            // システム情報と標準ユニットパラメータのチェック判定
            if (isSelectedCheckBox_SysCPUInfo != isSelectedCheckBox_StandardUnitParams)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region[LocalSetUnCompiledFlgForNoExeTypePrgFile]
        /// <summary>
        /// [LocalSetUnCompiledFlgForNoExeTypePrgFile]実行形式の設定が「登録しない」状態に戻すタイミングで、選択しても
        /// PCパラメータに含められないファイルを「コンパイルされていない」に戻し、
        /// かつQシリーズのタイミングでプロジェクトデータのコンパイルフラグが落とされていた場合起こし戻す
        /// </summary>
        /// <param name="bRootCompiledFlag">ルートのコンパイル済みフラグ</param>
        private void LocalSetUnCompiledFlgForNoExeTypePrgFile(bool bRootCompiledFlag)
        {
            // Nothing changes when the project root or its CPU program setting element is missing.
            EntityProvider entityProvider = new EntityProvider();
            IRoot rootProject = entityProvider.FindRoot("Project");
            if (rootProject == null)
            {
                //プロジェクト構造の取得エラー
                return;
            }

            IParameterCpuProgramSetting progSetting = rootProject.FindFirstDescendant(ProjectInfo.Project.Types.ParameterCpuProgramSetting) as IParameterCpuProgramSetting;
            if (null == progSetting)
            {
                return;
            }

            IElement[] waProgFile = rootProject.FindDescendants(ProjectInfo.Project.Types.ProgramFile);
            // exeType starts as Unregistered and is overwritten by each GetExeType call.
            int exeType = (int)ProjectInfo.Project.ExecuteType.Unregistered;
            // A project whose only program is set to no execution type is left untouched.
            if (1 == waProgFile.Count())
            {
                progSetting.GetExeType(out exeType, waProgFile[0].Name);
                if (ProjectInfo.Project.ExecuteType.NoExecutionType == exeType)
                {
                    return;
                }
            }

            bool bExistNoExecTypeProgram = false;
            bool bRootCompiledFlagUpdated = false;
            // The root compiled flag is raised only when it is down and either this is a new read
            // or every collected element was already compiled; bRootCompiledFlagUpdated remembers
            // that this call raised it.
            if (!rootProject.RootCompiledFlag)
            {
                if (ParentDialog.NewReadFlag || bRootCompiledFlag)
                {
                    rootProject.RootCompiledFlag = true;
                    bRootCompiledFlagUpdated = true;
                }
            }

            foreach (IElement el in waProgFile)
            {

                progSetting.GetExeType(out exeType, el.Name);
                if (ProjectInfo.Project.ExecuteType.NoExecutionType == exeType)
                {
                    // The program is looked up by ElemId; each no-execution-type program has all
                    // its compilable descendants marked uncompiled, and then itself.
                    ICompilableData compilable_item = entityProvider.FindElement(el.ElemId) as ICompilableData;
                    if (compilable_item != null)
                    {
                        foreach (IElement fbfun in compilable_item.FindDescendants(ProjectInfo.Project.Types.CompilableData))
                        {
                            ICompilableData fbfun_compilable = fbfun as ICompilableData;
                            if (fbfun_compilable != null)
                            {
                                fbfun_compilable.CompiledFlag = false;
                            }
                        }

                        compilable_item.CompiledFlag = false;

                        //実行NonExeなProgramが見つかった場合UpdateRootCompiledFlagを実行する必要がないことを表わすフラグ
                        bExistNoExecTypeProgram = false;
                    }
                }
            }

            //プロジェクトツリーに一つでも実行形式が「登録しない」に設定されたデータがあった場合
            //UpdateRootCompiledFlagを実行（Qのタイミングでコンパイルフラグが落とされていた場合Projectのコンパイルフラグも落とされているため）
            if (bRootCompiledFlagUpdated && !bExistNoExecTypeProgram)
            {
                IConvertData cn = rootProject.FindFirstDescendant(ProjectInfo.Project.Types.ConvertData) as IConvertData;
                if (null != cn)
                {
                    cn.UpdateRootCompiledFlag();
                }
            }
        }
        #endregion

        #endregion

    }
}
