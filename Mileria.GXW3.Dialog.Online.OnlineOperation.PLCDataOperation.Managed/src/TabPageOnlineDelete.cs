/*
 * Builds and runs the delete tab of the PLC data operation dialog. It connects to the controller,
 * gathers file lists from several storage locations into one combined list, turns each entry into
 * a tree row and hands the rows to the base class, which draws them in the grid. DispTree is the
 * display entry point: it calls CreateFileTreeList, stores the connection result in m_pcConnect
 * and the rows in FileTreeList, then restores earlier checkbox choices from
 * m_OnlineSelectTreeList. SetSelectedList and InitGridChecked are a matching pair that save and
 * restore the checked state of the drive columns 2 to 4 on each second-level row. Do checks the
 * selection, runs the pre-delete checks in a fixed order, calls PLCDelete and may redisplay the
 * tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Background;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;

using AdvancedDataGridView;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
	/// <summary>PLC-Delete タブ画面を表現するクラスです。</summary>
	public class TabPageOnlineDelete : Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed.TabPageOnline
	{
        /// <summary>タブモード(削除)を取得します。</summary>
		public override tabMode TabMode
        {
            get
            {
                // The value is fixed for every instance. CreateTreeSub, DispTree and
                // CreateFileTreeList in this class likewise pass Mode.Delete instead of taking a
                // mode from the caller.
                return tabMode.Delete;
            }
        }

        /// <summary>コンポーネントの破棄</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>PLC内のPLCデータ一覧のツリーグリッドビューです。</summary>
        protected AdvancedDataGridView.TreeGridView treeGridView;


        /// <summary>初期化</summary>
        public TabPageOnlineDelete() : base()
        {
            // Unlike the dialog constructor below, this one assigns neither ParentDialog nor
            // GridData around building the grid.
            InitializeComponent();
        }

        /// <summary>外部プログラムから引数を受けるコンストラクタ</summary>
		public TabPageOnlineDelete(PLCDataOperationDlg pd):base(pd)
		{
			// This must come before InitializeComponent, which takes the grid's image list from
			// ParentDialog.GetTreeItemImages.
			this.ParentDialog = pd;
            InitializeComponent();

            // treeGridView exists only after InitializeComponent. GridData is the grid that
            // DispTree, SetSelectedList, ChangeTreeState and the other methods here read and
            // rebuild.
            this.GridData = treeGridView;
		}

        /// <summary>リソースの解放を行います。</summary>
        /// <remarks>
        /// このクラスでは<see cref="Dispose(bool)"/>をオーバーライドしているため、
        /// <see cref="Dispose(bool)"/>クラスを改変して下さい。
        /// </remarks>
        public override void Dispose()
        {
            // 冗長となるが明示的に彼らを呼び出しておく
            Dispose(true);
            base.Dispose();
            // This keeps the finalizer below from calling Dispose(false) once disposal has already
            // run explicitly.
            GC.SuppressFinalize(this);
        }
       ~TabPageOnlineDelete()
        {
            // Passing false makes Dispose(bool) skip handler removal and components, which it
            // touches only when disposing is true.
            Dispose(false);
        }


        /// <summary>ツリー1部を作成します。</summary>
        /// <param name="aNode">&lt;変更しない&gt;</param>
        /// <param name="aList">&lt;変更しない&gt;</param>
        /// <param name="aEMode">&lt;変更しない&gt;</param>
        /// <param name="plcFileList">&lt;未使用&gt;</param>
        /// <param name="aVerifyType">&lt;未使用&gt;</param>
        protected override void CreateTreeSub(AdvancedDataGridView.TreeGridNode aNode,
																  List<FileTreeItemData> aList,
																  Mode aEMode,
                                                                  Dictionary<int, ReadPLCFileTreeViewData> plcFileList,
                                                                  int aVerifyType = 0)
        {
            // dispay  ( NO copy)
			CreateReadTree(aNode, aList, Mode.Delete);

			return;
        }

        /// <summary>ツリー表示を行います。</summary>
        /// <param name="bReadCabFiles">&lt;変更しない&gt;</param>
        /// <param name="plcFileList">&lt;変更しない&gt;</param>
        /// <returns>結果コードを返します。</returns>
        public override uint DispTree(bool bReadCabFiles, Dictionary<int, ReadPLCFileTreeViewData> plcFileList)
        {
            // Starts as UnKnownError and is overwritten by CreateFileTreeList's result. On success
            // with bReadCabFiles set, ReadCabFiles's result replaces it, and that becomes the
            // return value.
            uint ulReturn = (uint)PLCOpeResult.UnKnownError;
            // CreateFileTreeList fills this with the CPU name on success or the not-connected text
            // on failure; CreateTree then uses it as the tree title.
            string strFileName = "";	// CPU name

            List<FileTreeItemData> list =
                new List<FileTreeItemData>();

            // clear tree
            GridData.Nodes.Clear();

            // PLCからFileList取得 -> ツリーリスト作成
            ulReturn = CreateFileTreeList(plcFileList, ref list, ref strFileName);
            // The result is kept even on failure, so the connection outcome stays readable after
            // the tree is drawn with the not-connected title and no file rows.
            this.m_pcConnect = (PLCOpeResult)ulReturn;

            // ツリー作成
            CreateTree(this.GridData, strFileName, list, Mode.Delete, plcFileList);

            // ツリーグリッドビューの全ノードを展開
            this.ExpandAll(this.GridData);

            // FileTreeListを格納。VerifyクラスでReadクラスDispTree()で取得したFileTreeListを参照するため
            this.FileTreeList = list;

            //（正常終了の場合）Cabinetファイル保持リストを更新する
            if (ulReturn == (uint)PLCOpeResult.PcOpe_Success)
            {
                // Both conditions must hold. A failed listing skips this read, and the listing's
                // code is returned unchanged.
                if (bReadCabFiles)
                {
                    // This result replaces the listing result, so a successful listing can still
                    // end with a failure code from here.
                    ulReturn = m_pcReadWriteCtrl.ReadCabFiles(3);
                }
            }

            // ツリーグリッドにファンクションボタンクリック前に選択したプロジェクトを反映する
            InitGridChecked(this.GridData);
            
            //ダイアログ前面展開防止
            ChangeDispItem();

            return ulReturn;
        }

        /// <summary>ファイルツリーアイテムを作成します。</summary>
        /// <param name="FileTreeData">&lt;変更しない&gt;</param>
        /// <param name="PLCDataOnProgramMemory">&lt;変更しない&gt;</param>
        /// <returns>FileTreeItemDataを返します。</returns>
		public FileTreeItemData CreateTreeItem(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileData FileTreeData, List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileData> PLCDataOnProgramMemory)
		{
            FileTreeItemData itemInfo = default(FileTreeItemData);
			int year, month, day, hour, minute, second;

            // usFileType is cast straight to TreeItemKind; a value with no matching member passes
            // through as a plain number.
            TreeItemKind kind =
                (TreeItemKind)FileTreeData.usFileType;

			// last date
			year	= ((FileTreeData.usLastDay >> 9) & 0x7f) + 1980;
			// usLastDay packs the date in the FAT/DOS layout. Bits 9–15 are years since 1980, bits
			// 5–8 the month and bits 0–4 the day, hence the shifts and the masks 0x7f, 0x0f and
			// 0x1F.
			month	= (FileTreeData.usLastDay >> 5) & 0x0f;
			day	= FileTreeData.usLastDay & 0x1F;

			// last time
			hour	= (FileTreeData.usLastTime >> 11) & 0x1f;
			// usLastTime uses the matching time layout: bits 11–15 hour, bits 5–10 minute, bits
			// 0–4 seconds halved. For 29637, 29637>>11 is 14, (29637>>5)&0x3f is 30 and
			// (29637&0x1f)*2 is 10.
			minute	= (FileTreeData.usLastTime >> 5) & 0x3f;
			// Because of the doubling, decoded seconds are always even.
			second	= (FileTreeData.usLastTime & 0x1f) * 2;

            // The row is built with the timestamp from CreateDateTime, and the raw drive type and
            // file size are widened to ulong.
            itemInfo = new FileTreeItemData(
                false,
				kind,
				FileTreeData.szFileName,
				0,
				0,
                (ulong)FileTreeData.lDriveType,
				FileTreeData.szTitleData,
                (ulong)FileTreeData.lFileSize,
				CreateDateTime(year, month, day, hour, minute, second),
				true,
                false);

			// itemInfo is passed by ref so the RWTabPage helper can update it from the
			// program-memory entries. CreateFileTreeList supplies the list fetched with
			// GetPLCFileList(0, ...) for this.
			RWTabPage.SetProgramMemorySize(FileTreeData, PLCDataOnProgramMemory, ref itemInfo);

            return itemInfo;

		}

        /// <summary>チェックボックスの選択状態を保持用のリストに反映します。</summary>
        /// <param name="selectTreeList"></param>
        public override void SetSelectedList(List<PLCDataOpeCheckData> selectTreeList)
        {
            // The body runs inside a trace scope, and the message is handed over as a lambda
            // rather than a ready string.
            using (GXTrace<TracePLCDialong>.TraceIO(() =>
            {
                return string.Format("TabPageOnlineDelete.SetSelectedList(...)");
            }, null))
            {
                // A null target is left alone. A non-null one is cleared before filling, so it
                // reflects only the grid's current state.
                if (selectTreeList == null)
                {
                    return;
                }

                // 以前の状態のクリア
                selectTreeList.Clear();

                // 全体選択されているかチェック
                for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
                {
                    // Only second-level rows are walked, that is, the children of the first root's
                    // children; it expects GridData to hold at least one root node. Rows directly
                    // under the first root are not recorded.
                    AdvancedDataGridView.TreeGridNode node = this.GridData.Nodes[0].Nodes[i];
                    for (int j = 0; j < node.Nodes.Count; j++)
                    {
                        // Indexes 2 to 4 are the CPU, SD and intelligent drive columns in
                        // InitializeComponent's column order. The intelligent column is hidden but
                        // is still scanned.
                        for (int k = 2; k <= 4; k++)
                        {
                            // A null cell means the row has no checkbox for that drive and is
                            // skipped, so each row yields at most three entries.
                            if (node.Nodes[j].Cells[k].Value != null)
                            {
                                PLCDataOpeCheckData checkData = new PLCDataOpeCheckData();
                                // Values are stored as strings ("True"/"False", image index,
                                // column index) so InitGridChecked can parse them back with
                                // TryParse.
                                checkData.Checked = ((bool)node.Nodes[j].Cells[k].Value).ToString();
                                checkData.FileType = node.Nodes[j].ImageIndex.ToString();
                                // Name, image index and column together form the key that
                                // InitGridChecked matches on, so two rows with the same name and
                                // image are restored alike.
                                checkData.Name = (string)node.Nodes[j].Cells[1].Value;
                                checkData.TergetCol = k.ToString();
                                selectTreeList.Add(checkData);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ツリーグリッドにチェックボックス状態を反映する
        /// </summary>
        /// <param name="treeGridView"></param>
        private void InitGridChecked(TreeGridView treeGridView)
        {
            // There is nothing to restore when the saved list is null or empty, which is the case
            // on the next DispTree after Do clears it.
            if (this.m_OnlineSelectTreeList == null)
            {
                return;
            }

            if (this.m_OnlineSelectTreeList.Count == 0)
            {
                return;
            }

            // For each second-level row, every saved entry is compared against drive columns 2 to
            // 4 of that row.
            for (int i = 0; i < treeGridView.Nodes[0].Nodes.Count; i++)
            {
                AdvancedDataGridView.TreeGridNode node = treeGridView.Nodes[0].Nodes[i];
                for (int j = 0; j < node.Nodes.Count; j++)
                {
                    for (int k = 0; k < this.m_OnlineSelectTreeList.Count; k++)
                    {
                        // Entries naming any other column are ignored, which matches the range
                        // SetSelectedList writes.
                        if (this.m_OnlineSelectTreeList[k].TergetCol != "2" &&
                            this.m_OnlineSelectTreeList[k].TergetCol != "3" &&
                            this.m_OnlineSelectTreeList[k].TergetCol != "4")
                        {
                            continue;
                        }

                        for (int l = 2; l <= 4; l++)
                        {
                            // Cells without a checkbox are skipped, so a saved check for a drive
                            // the row lacks is dropped.
                            if (node.Nodes[j].Cells[l].Value == null)
                            {
                                continue;
                            }

                            int tmpFileType = 0;
                            int tmpTergetCol = 0;
                            // A FileType or TergetCol that fails to parse becomes 0. Since 0 never
                            // equals a column index from 2 to 4, a TergetCol that fails to parse
                            // matches nothing.
                            int.TryParse(this.m_OnlineSelectTreeList[k].FileType, out tmpFileType);
                            int.TryParse(this.m_OnlineSelectTreeList[k].TergetCol, out tmpTergetCol);
                            // For example, an entry with Name "MAIN", FileType "5", TergetCol "3"
                            // and Checked "True" sets cell 3 to true, but only on a row whose name
                            // cell is "MAIN" and whose ImageIndex is 5.
                            if ((string)node.Nodes[j].Cells[1].Value == this.m_OnlineSelectTreeList[k].Name &&
                                node.Nodes[j].ImageIndex == tmpFileType &&
                                l == tmpTergetCol)
                            {
                                bool tmpChecked = false;
                                // A Checked string that fails to parse leaves tmpChecked false, so
                                // the cell is unchecked rather than left as it was.
                                bool.TryParse(this.m_OnlineSelectTreeList[k].Checked, out tmpChecked);
                                node.Nodes[j].Cells[l].Value = tmpChecked;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ツリーグリッドの表示をいずれかのノードが展開している場合は一括でノードを畳む
        /// いずれのノードも畳んでいる場合は展開する
        /// </summary>
        public override void ChangeTreeState()
        {
            // Only rows directly under the first root are inspected; deeper rows do not affect the
            // choice.
            bool isExpand = false;
            for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
            {
                // One child with IsSited true is enough to choose collapse; the loop keeps going
                // but cannot change the result.
                if (this.GridData.Nodes[0].Nodes[i].IsSited == true)
                {
                    isExpand = true;
                }
            }

            // For example, with three children and only the second reporting IsSited, everything
            // collapses; with none reporting it, everything expands.
            if (isExpand == true)
            {
                this.CollapseAll(this.GridData);
            }
            else
            {
                this.ExpandAll(this.GridData);
            }
        }

        /// <summary>実行を行います。</summary>
        /// <param name="stPcReadWriteItemDataList">変更しない</param>
        /// <param name="Handle">ファンクションが持っているハンドル</param>
        /// <returns>結果コードを返します。</returns>
        public override uint Do(PcReadWriteItemDataList stPcReadWriteItemDataList, System.IntPtr Handle)
        {
            //PLCDataが選択されているかどうかのチェック
            uint _result = (uint)PCResultCode.k_UnKnownError;
            // _result starts as k_UnKnownError and becomes k_Success if any item is checked. With
            // zero items or none checked, the method returns k_NotSelectPlcData without reaching
            // the PLC.
            for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
            {
                if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                {
                    _result = (uint)PCResultCode.k_Success;
                }
            }

            if (_result == (uint)PCResultCode.k_Success)
            {
                // 重複がなくなるように見直し
                if (this.m_pcReadWriteCtrl.CheckAlreadyUserAuthenticatedDuplex() != (uint)PCResultCode.k_Success)
                {
                    // Nothing is deleted when the authentication check fails, and the caller gets
                    // k_Failed rather than the check's own code.
                    _result = (uint)PCResultCode.k_Failed;
                    return _result;
                }

                //削除か否かの値はfalse
                //ロム書込プロテクト中チェック
                _result = CheckSDMemoryCard(stPcReadWriteItemDataList, Mode.Delete);
                if (_result != (uint)PCResultCode.k_Success)
                {
                    return _result;
                }

                //すべてにチェックを付けたときに、対象だけを更新する
                if (this.m_OnlineSelectTreeList != null)
                {
                    // Clearing here makes InitGridChecked return at once on the next DispTree, so
                    // a rebuilt tree starts with no restored checks.
                    this.m_OnlineSelectTreeList.Clear();
                }

                // このダイアログが保有しているファイルを二重化対象ファイルリストにセットする
                int nDuplexTarged = 0;
                // This call must succeed before PLCDelete; on failure its code is returned and no
                // delete is attempted.
                _result = SetDuplexFileList(ref nDuplexTarged);
                if (_result != (uint)PCResultCode.k_Success)
                {
                    return _result;
                } 

                // The delete itself, given the checked item list and the caller's window handle.
                // It is reached only after every check above has passed.
                _result = m_pcReadWriteCtrl.PLCDelete(stPcReadWriteItemDataList,
                                                            Handle);
                //ユーザプログラムの実行中の処理のときは、直前にエラーとなった訳チェックする
                if ((uint)PCResultCode.k_Failed == _result)
                {
                    // The last application error code is saved only for k_Failed, so later
                    // handling of that failure can use the controller's own code.
                    m_ulLastFailedAppError = m_pcReadWriteCtrl.GetLastAppErrorCode();
                }


                // RUN中、二重化対向系へ切り替え無し、の場合に、ツリー再構成必要。
                if (IsNeedTreeRefForCPUError(_result))
                {
                    // When IsNeedTreeRefForCPUError says the result requires it, the tree is
                    // redisplayed through the one-argument DispTree. The PLCDelete result is still
                    // what gets returned.
                    DispTree(true);
                }

            }
            else
            {
                _result = (uint)PCResultCode.k_NotSelectPlcData;
            }
            return _result;
        }

        /// <summary>ツリーのファイルリストを作成します。</summary>
        /// <param name="plcFileList">&lt;変更しない&gt;</param>
        /// <param name="list">tree リスト</param>
        /// <param name="szTreeTitle">tree の title</param>
        /// <returns>結果コードを返します。</returns>
        protected override uint CreateFileTreeList(Dictionary<int, ReadPLCFileTreeViewData> plcFileList, ref List<FileTreeItemData> list, ref string szTreeTitle)
        {
            List<FileTreeItemData> system_list
                = new List<FileTreeItemData>();
            // A fresh ServiceProvider supplies the hardware-info service, and the value it returns
            // for the given IDs decides below which lists are read and which extra items are
            // added.
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new ServiceProvider();

            IHWInfoProvider hwInfoProvider;
            serviceProvider.ProvideService<IHWInfoProvider>(out hwInfoProvider);
            // Values that matter below: 1 selects the step-size merge branch, 4 or 5 adds
            // intelligent-module files, and 5 also adds calculation profile items. Any value other
            // than 1 takes the plain CPU listing.
            int TmLicenseExist = hwInfoProvider.GetSupportInfo(1ul, 26300ul);

            // Each later stage that assigns this runs only while it is 0. A non-zero result from a
            // listing or the connection call ends in the not-connected title and an empty list.
            uint ulReturn = (uint)PCResultCode.k_UnKnownError;
            string str = "";
            int MAX_PORT = 1;   // POST 数は常に１で止め打ちします。
            uint dwAuthenticatedPorts = 0;

            // The temp CPU-only object collects entries from every source into one list; each of
            // the other objects is filled by a single GetPLCFileList call.
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData tempPLCCPUOnlyFileTreeViewData = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData();
            tempPLCCPUOnlyFileTreeViewData.FileList = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileData>();
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData plcCPUFileTreeViewData = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData();
            plcCPUFileTreeViewData.FileList = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileData>();
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData tempPLCTMMemoryOnlyFileTreeViewData = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData();
            tempPLCTMMemoryOnlyFileTreeViewData.FileList = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileData>();
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData serialCPUFileTreeViewData = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData();
            serialCPUFileTreeViewData.FileList = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileData>();
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData plcSDMemoryFileTreeViewData = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData();
            plcSDMemoryFileTreeViewData.FileList = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileData>();
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData plcIntelligentFunctionModulesFileTreeViewData = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData();
            plcIntelligentFunctionModulesFileTreeViewData.FileList = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileData>();
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData plcSDTmFileTreeViewData = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileTreeViewData();
            plcSDTmFileTreeViewData.FileList = new List<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileData>();

            // 接続してCPU名取得
            ulReturn = m_pcReadWriteCtrl.NeoWhoAreYou(
                ref str, 
                MAX_PORT,
                ref dwAuthenticatedPorts);

            // ファイル一覧取得
            if (ulReturn == 0)
            {
                // 二重化仕様の場合
                if (TmLicenseExist == 1)
                {
                    // CPUボートの ロムファイル一覧を取得
                    ulReturn = m_pcReadWriteCtrl.GetPLCFileList(
                        4,
                        ref plcSDTmFileTreeViewData,
                        plcFileList);
                    // ファイル情報が存在すればキーを""で実施
                    if (ulReturn == 0)
                    {
                        // プロジェクト実行コードのバインダ情報の無いPLCデータがSDにあればタイトルに　*** 付与
                        this.CheckCpuSystemParameterExist(ref plcSDTmFileTreeViewData);

                        // CPUボートの SDTMファイル一覧取得
                        ulReturn = m_pcReadWriteCtrl.GetPLCFileList(
                            3844,
                            ref serialCPUFileTreeViewData,
                            plcFileList);
                        // In this branch, the first listing's entries join the combined list only
                        // if the second listing also succeeds.
                        if (ulReturn == 0)
                        {
                            // For each entry of the first list, the second list is searched for an
                            // entry with the same name and type. If the type is PROGRAM, LADDER or
                            // SFC, that entry's lFileSize becomes lStepSize; other matches leave
                            // lStepSize as it was read.
                            for (int i = 0; i < plcSDTmFileTreeViewData.FileList.Count; i++)
                            {
                                for (int j = 0; j < serialCPUFileTreeViewData.FileList.Count; j++)
                                {
                                    if (plcSDTmFileTreeViewData.FileList[i].szFileName == serialCPUFileTreeViewData.FileList[j].szFileName
                                        && plcSDTmFileTreeViewData.FileList[i].usFileType == serialCPUFileTreeViewData.FileList[j].usFileType)
                                    {
                                        if ((int)TreeItemKind.PROGRAM == plcSDTmFileTreeViewData.FileList[i].usFileType
                                            || (int)TreeItemKind.LADDER == plcSDTmFileTreeViewData.FileList[i].usFileType
                                            || (int)TreeItemKind.SFC == plcSDTmFileTreeViewData.FileList[i].usFileType)
                                        {
                                            // 和の数をステップ数として設定する
                                            plcSDTmFileTreeViewData.FileList[i].lStepSize = serialCPUFileTreeViewData.FileList[j].lFileSize;
                                            // The search stops at the first qualifying match, so
                                            // later duplicates in the second list are not used.
                                            break;
                                        }

                                    }
                                }
                                // ファイルリスト設定
                                tempPLCCPUOnlyFileTreeViewData.FileList.Add(plcSDTmFileTreeViewData.FileList[i]);

                            }
                        }
                    }
                }
                // 基本仕様の場合
                else
                {
                    // CPUボートの ロムファイル一覧を取得
                    ulReturn = m_pcReadWriteCtrl.GetPLCFileList(
                        4,
                        ref plcCPUFileTreeViewData,
                        plcFileList);

                    // ファイル情報が存在すればキーを""で実施
                    if (ulReturn == 0)
                    {
                        // プロジェクト実行コードのバインダ情報の無いPLCデータがSDにあればタイトルに　*** 付与
                        this.CheckCpuSystemParameterExist(ref plcCPUFileTreeViewData);

                        // ファイルリスト設定
                        for (int i = 0; i < plcCPUFileTreeViewData.FileList.Count; i++)
                        {
                            // Without the first branch's merge, entries are copied over unchanged.
                            tempPLCCPUOnlyFileTreeViewData.FileList.Add(plcCPUFileTreeViewData.FileList[i]);
                        }
                    }
                }

                // メモリーカードボートの ファイル一覧取得
                if (ulReturn == 0)
                {
                    // This runs after either branch, but only if that branch succeeded.
                    ulReturn = m_pcReadWriteCtrl.GetPLCFileList(
                        3,
                        ref tempPLCTMMemoryOnlyFileTreeViewData,
                        plcFileList);
                    if (ulReturn == 0)
                    {
                        // Each memory-card entry has its lDriveType overwritten with 4 before
                        // joining the combined list; CreateTreeItem later copies that value into
                        // the row.
                        for (int i = 0; i < tempPLCTMMemoryOnlyFileTreeViewData.FileList.Count; i++)
                        {
                            // メモリーカードボート
                            tempPLCTMMemoryOnlyFileTreeViewData.FileList[i].lDriveType = 4;
                            // ファイルリスト設定
                            tempPLCCPUOnlyFileTreeViewData.FileList.Add(tempPLCTMMemoryOnlyFileTreeViewData.FileList[i]);
                        }

                        // This result is not checked and does not change ulReturn. The list is
                        // still passed to CreateTreeItem for every row below, even when its own
                        // entries are not shown.
                        m_pcReadWriteCtrl.GetPLCFileList(0, ref plcIntelligentFunctionModulesFileTreeViewData, plcFileList);
                        // Module files join the tree only for support values 4 and 5, and USER_OCS
                        // entries among them are left out.
                        if (4 == TmLicenseExist || 5 == TmLicenseExist)
                        {

                            // プロジェクト実行コードのバインダ情報の無いPLCデータがSDにあればタイトルに　*** 付与      
                            this.CheckCpuSystemParameterExist(ref plcIntelligentFunctionModulesFileTreeViewData);

                            // インテリジェント機能モジュールのファイルリスト設定
                            for (int i = 0; i < plcIntelligentFunctionModulesFileTreeViewData.FileList.Count; i++)
                            {
                                if ((int)TreeItemKind.USER_OCS != plcIntelligentFunctionModulesFileTreeViewData.FileList[i].usFileType)
                                {
                                    tempPLCCPUOnlyFileTreeViewData.FileList.Add(plcIntelligentFunctionModulesFileTreeViewData.FileList[i]);
                                }
                            }
                        }
                    }
                }

                // SDカードボートの ファイル一覧取得
                if (ulReturn == 0)
                {
                    // This call sets m_bReady, m_bProtect, m_bArea and m_bUsing. m_bArea and
                    // m_bReady then decide, here and later in this method, whether SD entries and
                    // SD profile or slave items are added.
                    ulReturn = (uint)m_pcReadWriteCtrl.CheckMemCardInstall(
                        out m_bReady,
                        out m_bProtect,
                        out m_bArea,
                        out m_bUsing);

                    // On failure the method returns at once, so the title assignment and list
                    // building below do not run.
                    if (ulReturn != 0)
                    {
                        return ulReturn;
                    }

                    // SDカード有り、準備完了？
                    if (m_bArea == true && m_bReady == true)
                    {
                        // SDボートの ファイル一覧取得
                        ulReturn = m_pcReadWriteCtrl.GetPLCFileList(
                            2,
                            ref plcSDMemoryFileTreeViewData,
                            plcFileList);

                        // The same early return applies when the SD listing fails.
                        if (ulReturn != 0)
                        {
                            return ulReturn;
                        }

                        // プロジェクト実行コードのバインダ情報の無いPLCデータがSDにあればタイトルに　*** 付与
                        this.CheckCpuSystemParameterExist(ref plcSDMemoryFileTreeViewData);

                        // SDのファイルリスト設定
                        for (int i = 0; i < plcSDMemoryFileTreeViewData.FileList.Count; i++)
                        {
                            // EACTIONF entries from the SD listing are not added.
                            if ((int)TreeItemKind.EACTIONF != plcSDMemoryFileTreeViewData.FileList[i].usFileType)
                            {
                                tempPLCCPUOnlyFileTreeViewData.FileList.Add(plcSDMemoryFileTreeViewData.FileList[i]);
                            }
                        }
                    }

                    // ツリータイトル用
                    szTreeTitle = str;

                    // 関数出力
                    tempPLCCPUOnlyFileTreeViewData.szCpuName = str;
                }
            }

            // リストをクリア
            if (ulReturn != 0)
            {
                // On any failure that reaches here, the title becomes the not-connected string and
                // all collected entries are dropped, so the tree shows only its title.
                szTreeTitle = this.m_pcReadWriteCtrl.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.k_ID_STATUS_NOT_CONNECTED); 
                tempPLCCPUOnlyFileTreeViewData.FileList.Clear();
            }

            // 関数出力再設定
            for (int i = 0; i < tempPLCCPUOnlyFileTreeViewData.FileList.Count; i++)
            {
                //PCカードからPBC-t pファイル選択した時
                if ((int)TreeItemKind.PBCT == tempPLCCPUOnlyFileTreeViewData.FileList[i].usFileType && PBCTVersionCheck())
                {
                    // The filter takes a sequence by ref, so a one-element sequence is built from
                    // this entry's file name. When PBCTVersionCheck passes and the filter returns
                    // true for the entry's drive, the entry's type becomes PBCT_UNIT before its
                    // row is built.
                    IEnumerable<string> pbctFileNames = (new List<string>() { tempPLCCPUOnlyFileTreeViewData.FileList[i].szFileName }).AsEnumerable();
                    //型式パラメータ判定
                    if (this.m_pcReadWriteCtrl.FilterProfibusUnitParameter(
                        (ushort)tempPLCCPUOnlyFileTreeViewData.FileList[i].lDriveType,
                        ref pbctFileNames))
                    {
                        //PBC-t p系列判別
                        tempPLCCPUOnlyFileTreeViewData.FileList[i].usFileType = (int)TreeItemKind.PBCT_UNIT;
                    }
                }
                // Each remaining entry becomes one row, in the order collected: CPU (or the merged
                // first branch), then memory card, then modules, then SD.
                list.Add(CreateTreeItem(tempPLCCPUOnlyFileTreeViewData.FileList[i], plcIntelligentFunctionModulesFileTreeViewData.FileList));
            }

            // Calculation profile items are appended after the file rows, only on success with
            // support value 5. CPU items come first, and SD items are added only when m_bArea and
            // m_bReady are both true.
            if( ulReturn == 0 && TmLicenseExist == 5)
            {
                // 演算制御ファイルリスト作成
                List<FileTreeItemData> lstCalcProfileItem = null;
                // CPUボートの 演算制御ファイルリスト作成
                if (this.CreateTreeCalcProfileItem((int)PLCDataDefs.FAKING_FILE_NODE_DEFINITION.CPU, out lstCalcProfileItem))
                {
                    // Items are added only when the helper reports true. lstCalcProfileItem is
                    // reused as the out target for the SD call.
                    list.AddRange(lstCalcProfileItem);
                }

                // SDメモリーカード仕様の場合
                if (m_bArea == true && m_bReady == true)
                {
                    // SDメモリーカードボートの 演算制御ファイルリスト作成
                    if (this.CreateTreeCalcProfileItem((int)PLCDataDefs.FAKING_FILE_NODE_DEFINITION.SD_MEMORY, out lstCalcProfileItem))
                    {
                        list.AddRange(lstCalcProfileItem);
                    }
                }
            }

            // スレーブ機本体ファイル用パラメータリスト生成
            if ((int)PCResultCode.k_Success == ulReturn)
            {
                // Slave unit parameter items go last and are added for any support value on
                // success, CPU first, then SD.
                List<FileTreeItemData> SlaveUnitList = null;
                if (CreateTreeSlaveUnitParamItem((int)PLCDataDefs.FAKING_FILE_NODE_DEFINITION.CPU, Mode.Delete, out SlaveUnitList))
                {
                    list.AddRange(SlaveUnitList);
                }

                // m_bArea and m_bReady were set by CheckMemCardInstall on this same successful
                // pass.
                if (m_bArea == true && m_bReady == true)
                {
                    // スレーブ機本体ファイル用パラメータリスト生成
                    if (CreateTreeSlaveUnitParamItem((int)PLCDataDefs.FAKING_FILE_NODE_DEFINITION.SD_MEMORY, Mode.Delete, out SlaveUnitList))
                    {
                        list.AddRange(SlaveUnitList);
                    }
                }
            }

            // Besides the return code, results leave through list, szTreeTitle and the m_b*
            // fields.
            return ulReturn;
        }

        /// <summary>コンポーネントリソースの解放</summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Handler removal and disposal of components happen only on an explicit dispose; the
            // finalizer path goes straight to the base class.
            if( disposing && (components != null))
            {
                // イベントハンドラの削除
                try
                {
                    // Removes the three handlers added in InitializeComponent.
                    // treeGridView_CellContentClick serves both click and double-click, so it is
                    // removed twice.
                    this.treeGridView.CellContentClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
                    this.treeGridView.CellContentDoubleClick -= new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
                    this.treeGridView.CellPainting -= new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.treeGridView_CellPainting);
                }
                catch
                {
                }
                components.Dispose();
            }
            // This runs whatever the value of disposing.
            base.Dispose(disposing);
        }


		#region Windows フォーム デザイナで生成されたコード 
        /// <summary>デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.SuspendLayout();
            // 
            // treeGridView
            // 
            this.treeGridView = new AdvancedDataGridView.TreeGridView();
            this.treeGridView.AllowUserToAddRows = false;
            this.treeGridView.AllowUserToDeleteRows = false;
            this.treeGridView.AllowUserToResizeColumns = false;
            this.treeGridView.AllowUserToResizeRows = false;
            this.treeGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column_ItemImage,
            this.column_ItemName,
            this.column_DriveCPU,
            this.column_DriveSD,
            this.column_DriveIntelli,
            this.column_Detail,
            this.column_Title,
            this.column_Date,
            this.column_Size});
            this.treeGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.treeGridView.ImageList = this.ParentDialog.GetTreeItemImages;
            this.treeGridView.Location = new System.Drawing.Point(10, 64);
            this.treeGridView.MultiSelect = false;
            this.treeGridView.Name = "treeGridView_Delete";
            this.treeGridView.RowHeadersVisible = false;
            this.treeGridView.Size = new System.Drawing.Size(947, 279);
            this.treeGridView.TabIndex = 9;
            // 
            // イベントハンドラの設定
            // 
            this.treeGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
            this.treeGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
            this.treeGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.treeGridView_CellPainting);
            
            // 各カラムのVisibleを設定
            this.column_ItemImage.Visible = false;
            this.column_ItemName.Width = 280;
            this.column_DriveCPU.Width = 50;
            this.column_DriveSD.Width = 50;
            this.column_DriveIntelli.Width = 50;
            this.column_DriveIntelli.Visible = false;
            this.column_Detail.Width = 75;
            this.column_Detail.Visible = true;
            this.column_Title.Width = 130;
            this.column_Date.Width = 120;
            this.column_Size.Width = 170;
            this.column_ElementID.Visible = false;

            // 
            // TabPageOnlineDelete
            // 
            this.Controls.Add(this.treeGridView);
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Font = new System.Drawing.Font("Tahoma", 8F);
        }
		#endregion
	}
}
