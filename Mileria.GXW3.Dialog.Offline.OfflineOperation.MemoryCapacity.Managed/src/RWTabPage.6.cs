/*
 * Builds the tree grid rows that a read/write tab uses to pick project files, and reads checked
 * rows back into transfer items. CreateTree and the CreateWrite* methods add group and file rows,
 * placing checkbox cells in column 2, in column 3 only when m_bArea and m_bReady are both true,
 * and in column 4 for some kinds. The other methods read those cells back to work out drive
 * numbers and sizes, and collect PcReadWriteItemData entries into a caller's list.
 * m_pcReadWriteCtrl supplies strings, messages, support info and size calculation, and TabMode
 * decides which checks apply. The virtual Do, GetErrorString and DispTree return 0 or an empty
 * string here, leaving the work to overrides.
 */
namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
    using Mileria.GXW3.HardwareInfo.Managed;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.IO;

    public partial class RWTabPage : UserControl
    {
        /// <summary>
        /// グローバルラベル情報を作成します
        /// </summary>
        /// <param name="FileTreeList">ファイルツリー情報</param>
        /// <param name="Items">ProgramTree位置</param>
        /// <param name="stPcWriteItemDataList">PC→R</param>
        /// <returns>書き込み有無チェック結果</returns>
        private bool CreateFileTreeInfoGlobalLabel(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridNode Items, List<PcReadWriteItemData> stPcWriteItemDataList)
        {
            // The support info value is read once per call; only the values 4 and 5 change the
            // drive rule for PC-checked rows below.
            int iSupCpuName = m_pcReadWriteCtrl.GetSupportInfo(1ul, 31300ul);


            // These defaults never reach use, because every branch of the ImageIndex chain below
            // sets both the kind and the file name for each child row.
            TreeItemKind nTreeItemKind = TreeItemKind.GlobalLabel;
            string szFileName = "";

            // Each child row of Items is one global label entry. Its ImageIndex picks the
            // TreeItemKind and fixed file name it maps to, and any ImageIndex not listed falls
            // through to GlobalLabelAllocation with GLBLNAME.
            for (int iDataIndex = 0; iDataIndex < Items.Nodes.Count; iDataIndex++)
            {
                // グローバルラベルの分類のアイコンから、ファイル種別を決定する
                if (43 == Items.Nodes[iDataIndex].ImageIndex)
                {
                    nTreeItemKind = TreeItemKind.SafetyGlobalLabel;
                    szFileName = "GLBLINF";
                }
                else if (46 == Items.Nodes[iDataIndex].ImageIndex)
                {
                    nTreeItemKind = TreeItemKind.SafetyCommonGlobalLabel;
                    szFileName = "S_GLBLINF";
                }
                else if (44 == Items.Nodes[iDataIndex].ImageIndex)
                {
                    nTreeItemKind = TreeItemKind.SafetyGlobalLabelAllocation;
                    szFileName = "GLBLNAME";
                }
                else if (47 == Items.Nodes[iDataIndex].ImageIndex)
                {
                    nTreeItemKind = TreeItemKind.SafetyCommonGlobalLabelAllocation;
                    szFileName = "S_GLBLNAME";
                }
                else if (13 == Items.Nodes[iDataIndex].ImageIndex)
                {
                    // ImageIndex 13 maps to the same file name as 43 but to the non-safety
                    // GlobalLabel kind, so in the match below the kind, not the file name, keeps
                    // them apart.
                    nTreeItemKind = TreeItemKind.GlobalLabel;
                    szFileName = "GLBLINF";
                }
                else
                {
                    nTreeItemKind = TreeItemKind.GlobalLabelAllocation;
                    szFileName = "GLBLNAME";
                }

                // This is a linear search over the whole file list for every row. More than one
                // entry may match, and each match can add its own item.
                for (int iTreeInfoIndex = 0; iTreeInfoIndex < FileTreeList.Count<FileTreeItemData>(); iTreeInfoIndex++)
                {
                    // A list entry matches only when both the name shown in cell 1 and the kind
                    // chosen above are equal.
                    if (FileTreeList[iTreeInfoIndex].FileName == (string)Items.Nodes[iDataIndex].Cells[1].Value
                        && FileTreeList[iTreeInfoIndex].Kind == nTreeItemKind)
                    {
                        // An uncompiled entry stops the whole operation only when its PC or SD box
                        // is checked and the tab is not in Verify mode. If neither box is checked,
                        // the entry is skipped quietly and the search goes on.
                        if (!FileTreeList[iTreeInfoIndex].CompiledFlag
                            && tabMode.Verify != TabMode)
                        {
                            // グローバル／ローカルラベルが未コンパイル場合は、Verify　以外は処理を行わない
                            if (null != Items.Nodes[iDataIndex].Cells[2].Value
                                && (bool)Items.Nodes[iDataIndex].Cells[2].Value)
                            {   // PCへ転送
                                // Showing the message and returning false at once leaves any items
                                // that earlier rows already added in stPcWriteItemDataList.
                                m_pcReadWriteCtrl.ShowMessage(GXW3StringID.STRID_GXW3_60_MSG, null);
                                return false;
                            }
                            else if (null != Items.Nodes[iDataIndex].Cells[3].Value
                                && (bool)Items.Nodes[iDataIndex].Cells[3].Value)
                            {   // SDカードへ書き込み
                                m_pcReadWriteCtrl.ShowMessage(GXW3StringID.STRID_GXW3_60_MSG, null);
                                return false;
                            }
                        }
                        else
                        {
                            // bGlobalStatus becomes true when either box is checked and is cleared
                            // when a drive test fails; an item is built only while it is still
                            // true.
                            bool bGlobalStatus = false;
                            bool bPCWrite = false;
                            bool bSDWrite = false;

                            // A null cell value counts as unchecked.
                            if (null != Items.Nodes[iDataIndex].Cells[2].Value)
                            {
                                bPCWrite = (bool)Items.Nodes[iDataIndex].Cells[2].Value;
                            }

                            if (null != Items.Nodes[iDataIndex].Cells[3].Value)
                            {
                                bSDWrite = (bool)Items.Nodes[iDataIndex].Cells[3].Value;
                            }

                            if (bPCWrite || bSDWrite)
                            {
                                bGlobalStatus = true;
                                // In these read-like modes, a checked box is accepted only if the
                                // row's drive and the file entry's drive agree. Other modes, for
                                // example MemCardWrite, skip the drive check and accept every
                                // checked entry.
                                if (tabMode.Read == TabMode || tabMode.Verify == TabMode || tabMode.MemCardRead == TabMode || tabMode.Delete == TabMode || tabMode.UserRead == TabMode)
                                {
                                    if (bPCWrite)
                                    {
                                        // The PC side passes when both drives are 4, or, for
                                        // support value 4 or 5, when both are 0. For example,
                                        // support value 3 with both drives 0 fails and the entry
                                        // is dropped.
                                        if (!((4 == GetDriveNo(Items.Nodes[iDataIndex]) && 4 == FileTreeList[iTreeInfoIndex].DriveNo)
                                            || ((4 == iSupCpuName || 5 == iSupCpuName)
                                                && (0 == GetDriveNo(Items.Nodes[iDataIndex]) && 0 == FileTreeList[iTreeInfoIndex].DriveNo))))
                                        {
                                            bGlobalStatus = false;
                                        }
                                    }
                                    if (bSDWrite)
                                    {
                                        // The SD side passes only when both drives are 2.
                                        // GetDriveNo lets column 3 override column 2, so a row
                                        // with both boxes checked reports drive 2 and fails the PC
                                        // test above.
                                        if (!(2 == GetDriveNo(Items.Nodes[iDataIndex]) && 2 == FileTreeList[iTreeInfoIndex].DriveNo))
                                        {
                                            bGlobalStatus = false;
                                        }
                                    }
                                }
                                if (bGlobalStatus)
                                {
                                    // RunStep is fixed at 0 and StepSize keeps its default of 0.
                                    // The drive comes from the grid row, while the ID, detail ID,
                                    // kind and time come from the matched list entry.
                                    PcReadWriteItemData pcWriteItemData = CreateFileData(bGlobalStatus, szFileName, GetDriveNo(Items.Nodes[iDataIndex]),
                                                                                         FileTreeList[iTreeInfoIndex].ElementID, FileTreeList[iTreeInfoIndex].DetailDataID,
                                                                                         (int)(FileTreeList[iTreeInfoIndex].Kind), FileTreeList[iTreeInfoIndex].time, 0, GetFileSize(Items.Nodes[iDataIndex]));
                                    stPcWriteItemDataList.Add(pcWriteItemData);
                                }
                            }
                        }
                    }
                }
            }
            // true only means that no checked, uncompiled entry blocked the operation; it is
            // returned even when nothing was added.
            return true;
        }

        /// <summary>
        /// OLikePC→R用 CallMethodInvoke 用引数 OnlineOperationDlg 内参照
        /// </summary>
        protected PcReadWriteItemData CreateFileData(bool bChecked, string szFileName, uint uiDriveNo, ulong ElementID, ulong DetailDataID, int Kind, DateTime time, int RunStep, ulong ulFileSize, ulong ulStepSize = 0)
        {
            // The arguments are copied straight into a new item. The size and step values are
            // narrowed to uint, which in the default unchecked context keeps the low 32 bits, so a
            // size of 4294967297 becomes 1 and a RunStep of -1 becomes 4294967295.
            PcReadWriteItemData _stPcWriteItemData = new PcReadWriteItemData()
            {
                Cheked = bChecked,
                Kind = Kind,
                FileName = szFileName,
                ElementID = ElementID,
                DetailDataID = DetailDataID,
                DriveNo = uiDriveNo,
                FileSize = (uint)ulFileSize,
                time = time,
                RunStep = (uint)RunStep,
                StepSize = (uint)ulStepSize
            };

            return _stPcWriteItemData;
        }

        /// <summary>
        /// Derives the target drive from the row's checkboxes. The checks run in column order and
        /// each later checked box overwrites the earlier result, so column 4 wins over 3 and 3 over
        /// 2; for example, columns 2 and 4 checked gives 1, and no box checked gives 0.
        /// </summary>
        protected uint GetDriveNo(AdvancedDataGridView.TreeGridNode Node)
        {
            int iSupCpuName = m_pcReadWriteCtrl.GetSupportInfo(1ul, 31300ul);

            uint iDriveNo = 0;

            if (null != Node.Cells[2].Value && (bool)Node.Cells[2].Value)
            {
                // For support value 4 or 5, the PC drive comes from the row's ImageIndex through
                // GetDriveNoForM2G instead of the fixed 4.
                if (4 == iSupCpuName || 5 == iSupCpuName)
                {
                    iDriveNo = (uint)m_pcReadWriteCtrl.GetDriveNoForM2G(Node.ImageIndex);
                }
                else
                {
                    iDriveNo = 4;
                }
                // 4:プログラムメモリ
            }

            if (null != Node.Cells[3].Value && (bool)Node.Cells[3].Value)
            {   //_sdMem =SD.MEM
                iDriveNo = 2;
            }
            if (null != Node.Cells[4].Value && (bool)Node.Cells[4].Value)
            {   //_zAR =内部メモリ
                iDriveNo = 1;
            }

            return (iDriveNo);
        }

        /// <summary>
        /// Returns the first size that GetCellValue produces for the row. GetStepSize makes the
        /// same call and returns the second output, so the two methods differ only in which value
        /// they keep.
        /// </summary>
        protected ulong GetFileSize(AdvancedDataGridView.TreeGridNode Node)
        {
            ulong ulSize = 0;
            ulong ulProgramMemorySize = 0;
            GetCellValue(Node, out ulSize, out ulProgramMemorySize);
            return (ulSize);
        }

        /// <summary>
        /// ステップサイズ
        /// </summary>
        /// <param name="Node">情報</param>
        /// <returns>ステップサイズ</returns>
        protected ulong GetStepSize(AdvancedDataGridView.TreeGridNode Node)
        {
            ulong ulSize = 0;
            ulong ulProgramMemorySize = 0;
            GetCellValue(Node, out ulSize, out ulProgramMemorySize);
            return (ulProgramMemorySize);
        }

        /// <summary>
        /// Computes sizes for a program or FB row only when TabMode's numeric value is 0. In any
        /// other mode it returns false and both outputs stay 0.
        /// </summary>
        private bool GetFileSize(int iItemCount, int iNodes, out ulong dwFileSize, out ulong dwProgramMemorySize)
        {
            bool cMath = false;
            dwFileSize = 0;
            dwProgramMemorySize = 0;
            if (0 == (int)TabMode)
            {
                // iItemCount indexes a group under the first root row of GridData, and iNodes
                // indexes a row inside that group.
                AdvancedDataGridView.TreeGridNode Items = GridData.Nodes[0].Nodes[iItemCount];


                ProgramDetailSetting FileInfo;

                // ImageIndex 16 or 36 selects the FB detail settings, and any other value selects
                // the program detail settings. Each is initialized from this group only while its
                // RunWriteItemList is still null; later calls reuse that state for as long as the
                // list stays non-null.
                if (16 == Items.Nodes[iNodes].ImageIndex || 36 == Items.Nodes[iNodes].ImageIndex)
                {
                    if (null == ParentDialog.FBDetail.RunWriteItemList)
                    {
                        ParentDialog.FBDetail.Initialize(Items, m_pcReadWriteCtrl, GetCurrentMode, (int)TreeItemKind.Fb);
                    }
                    FileInfo = ParentDialog.FBDetail;
                }
                else
                {
                    if (null == ParentDialog.ProgramDetail.RunWriteItemList)
                    {
                        ParentDialog.ProgramDetail.Initialize(Items, m_pcReadWriteCtrl, GetCurrentMode, (int)TreeItemKind.Program);
                    }
                    FileInfo = ParentDialog.ProgramDetail;
                }

                ulong ulFileSize = 0;
                ulong ulRunStep = 0;
                ulong ulProgramMemorySize = 0;
                ulong ulStepSize = 0;

                // Cell 9 holds the run step as text. A null or non-numeric value makes TryParse
                // return false, so the method returns false and both outputs stay 0.
                cMath = ulong.TryParse((string)Items.Nodes[iNodes].Cells[9].Value, out ulRunStep);
                if (cMath)
                {

                    // The CPU version is fetched through CallMethodInvoke, then sizes are computed
                    // from the file name, ImageIndex, run step, chosen detail settings and that
                    // version.
                    int CpuVar = (int)CallMethodInvoke(new Func<int>(GetCpuVer), new object[0]);
                    m_pcReadWriteCtrl.GetFileDataSize((string)Items.Nodes[iNodes].Cells[1].Value, Items.Nodes[iNodes].ImageIndex, ulRunStep, FileInfo, CpuVar, out ulFileSize, out ulProgramMemorySize, out ulStepSize);
                    // Only the file size and the program memory size are passed out to the caller.
                    dwFileSize = ulFileSize;
                    dwProgramMemorySize = ulProgramMemorySize;
                }
            }
            return (cMath);
        }

        /// <summary>
        /// In this class both Do overloads do nothing and return 0; overrides supply the transfer
        /// behaviour.
        /// </summary>
        public virtual uint Do(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle)
        {
            return (0);
        }

        public virtual uint Do(PcReadWriteItemDataList stPcReadWriteItemDataList, MemoryCapacityBarDtl[] selectMemoryCapacityArrayDtl, IntPtr Handle)
        {
            return (0);
        }

        /// <summary>
        /// 表示タブが変更された場合のコントロール呼び出し処理
        /// </summary>
        public virtual void ChangeTreeState()
        {
        }

        /// <summary>
        /// 表示タブが変更された場合のコントロール呼び出し処理
        /// </summary>
        public virtual void ChangeTreeState(int iVerifyType)
        {
        }

        /// <summary>
        /// Expands only the root rows and their direct children; this loop does not expand rows
        /// three or more levels deep.
        /// </summary>
        public void ExpandAll(AdvancedDataGridView.TreeGridView treeGridView)
        {
            for (int i = 0; i < treeGridView.Nodes.Count; i++)
            {
                treeGridView.Nodes[i].Expand();
                for (int j = 0; j < treeGridView.Nodes[i].Nodes.Count; j++)
                {
                    treeGridView.Nodes[i].Nodes[j].Expand();
                }
            }
        }

        /// <summary>
        /// Collapses each root's children before the root itself and skips any node whose IsSited
        /// is false. Like ExpandAll, it reaches only two levels.
        /// </summary>
        public void CollapseAll(AdvancedDataGridView.TreeGridView treeGridView)
        {
            for (int i = 0; i < treeGridView.Nodes.Count; i++)
            {
                for (int j = 0; j < treeGridView.Nodes[i].Nodes.Count; j++)
                {
                    if (treeGridView.Nodes[i].Nodes[j].IsSited)
                    {
                        treeGridView.Nodes[i].Nodes[j].Collapse();
                    }
                }
                if (treeGridView.Nodes[i].IsSited)
                {
                    treeGridView.Nodes[i].Collapse();
                }
            }
        }
        /// <summary>
        /// エラー文字列を取得します
        /// </summary>
        /// <returns>エラー文字列</returns>
        public virtual string GetErrorString()
        {
            return "";
        }
        /// <summary>
        /// データの表示処理を行います
        /// </summary>
        /// <param name="bReadCabFiles">データの読出しを行うかどうか</param>
        /// <returns>結果</returns>
        public virtual uint DispTree(bool bReadCabFiles)
        {
            return 0;
        }

        /// <summary>
        /// Adds one root row named szParentName, with a column 2 checkbox and ImageIndex 0, then
        /// hands that row to CreateTreeSub. CreateTreeSub is empty here, so without an override the
        /// root gets no children.
        /// </summary>
        public void CreateTree(AdvancedDataGridView.TreeGridView ParentNode, string szParentName, List<FileTreeItemData> list, Mode eMode, int iVerifyType = 0)
        {
            // Nine cell values fill the columns in order. Column 1 holds the name, and column 2
            // starts as false before it is replaced by a checkbox cell.
            AdvancedDataGridView.TreeGridNode TreeBaseitem = ParentNode.Nodes.Add(new object[] { null, szParentName, false, null, null, null, null, null, null });

            TreeBaseitem.Cells[2] = CreateItemCheckBox(false);
            // Group rows get this light blue background and a dark blue bold name; the FB/function
            // and device memory group rows below use the same colors.
            TreeBaseitem.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
            TreeBaseitem.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
            TreeBaseitem.Cells[1].Style.Font = new Font(Control.DefaultFont, FontStyle.Bold);
            TreeBaseitem.ImageIndex = (int)0;
            //SDスロットが存在した場合のみSDへの書き込みを行えるようにします
            if (m_bArea && m_bReady)
            {
                TreeBaseitem.Cells[3] = CreateItemCheckBox(false);
            }
            CreateTreeSub(TreeBaseitem, list, eMode, iVerifyType);
        }

        /// <summary>
        /// 派生クラスにて実装
        /// メモリカード編集ViewModelのPC-R及びR-PC用の
        /// </summary>
        /// <param name="aNode">ノード</param>
        /// <param name="aList">データツリー</param>
        /// <param name="aEMode">モード</param>
        /// <param name="aVerifyType">ベリファイ種別</param>
        protected virtual void CreateTreeSub(AdvancedDataGridView.TreeGridNode aNode, List<FileTreeItemData> aList, Mode aEMode, int aVerifyType = 0)
        {

        }

        /// <summary>
        /// ツリー作成(書込み)
        /// </summary>
        public void CreateWriteParameterTree(TreeItemKind Kind, AdvancedDataGridView.TreeGridNode itemGroup, List<FileTreeItemData> list, bool DetailButton, bool bSdCardCheck = true)
        {
            // Adds one row under itemGroup for every list entry whose Kind matches; entries of
            // other kinds are ignored.
            foreach (FileTreeItemData FileTreeInfo in list)
            {
                if (Kind == FileTreeInfo.Kind)
                {
                    // プログラムによってファイル名の表示を変更する
                    string szFileName = "";
                    string szDetailButton = "";

                    // Display names come from the string table. Kinds not in this chain keep an
                    // empty name, and several unit kinds append the entry's own file name after a
                    // colon.
                    if (TreeItemKind.SystemParameter == Kind)
                    {
                        szFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_53_TXT);
                    }
                    else if (TreeItemKind.UnitParameter == Kind)
                    {
                        szFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_54_TXT);
                    }
                    else if (TreeItemKind.UnitData == Kind || TreeItemKind.UnitDataQ == Kind || TreeItemKind.CameRecoUnitData == Kind)
                    {
                        szFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_55_TXT) + ":" + FileTreeInfo.FileName;
                    }
                    else if (TreeItemKind.MemoryCardParameter == Kind)
                    {
                        szFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_56_TXT);
                    }
                    else if (TreeItemKind.RemotePassword == Kind)
                    {
                        szFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_57_TXT);
                    }
                    else if (TreeItemKind.SimpleMotionEx == Kind)
                    {
                        szFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_55_TXT) + ":" + FileTreeInfo.FileName;
                    }
                    else if (TreeItemKind.SafetySystemParameter == Kind)
                    {
                        szFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_CTRLR_066_TXT);
                    }
                    else if (TreeItemKind.SafetyCpuParameter == Kind)
                    {
                        szFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_CTRLR_066_TXT);
                        // Kind is reassigned here, so this row's ImageIndex uses
                        // SafetySystemParameter. Every later comparison in this loop, including
                        // the filter on the following entries, also uses the new value.
                        Kind = TreeItemKind.SafetySystemParameter;
                    }
                    else if (TreeItemKind.SafetyUnitParameter == Kind)
                    {
                        szFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_CTRLR_064_TXT);
                    }
                    else if (TreeItemKind.MotionUnit == Kind)
                    {
                        szFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_55_TXT) + ":" + FileTreeInfo.FileName;
                    }
                    else if (TreeItemKind.TSNPlusUnitData == Kind)
                    {
                        szFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_55_TXT) + ":" + FileTreeInfo.FileName;
                    }

                    // The button text is written into column 5 of each row and also decides
                    // whether a button cell is created further down.
                    if (DetailButton)
                    {
                        szDetailButton = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_05_TXT);
                    }
                    else
                    {
                        szDetailButton = "";
                    }

                    AdvancedDataGridView.TreeGridNode Settings;
                    // Each kind gets its own set of checkbox cells: UnitData gets columns 2, 3 and
                    // 4; UnitDataQ only 4; MemoryCardParameter only 3; the motion and camera kinds
                    // 2 and 3; all other kinds 2 and 3. Column 3 also needs m_bArea and m_bReady,
                    // and for the other kinds bSdCardCheck as well.
                    if (TreeItemKind.UnitData == Kind)
                    {
                        Settings = itemGroup.Nodes.Add(new object[] { null, szFileName, null, null, null, szDetailButton,
                                                                      FileTreeInfo.Sentence, FileTreeInfo.time.ToString(),
                                                                      m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_501_TXT),
                                                                      FileTreeInfo.ElementID.ToString()});

                        Settings.Cells[2] = CreateItemCheckBox(false);
                        //SDスロットが存在した場合のみSDへの書き込みを行えるようにします
                        if (m_bArea && m_bReady)
                        {
                            Settings.Cells[3] = CreateItemCheckBox(false);
                        }
                        Settings.Cells[4] = CreateItemCheckBox(false);
                    }
                    else if (TreeItemKind.UnitDataQ == Kind)
                    {

                        Settings = itemGroup.Nodes.Add(new object[] { null, szFileName, null, null, null, szDetailButton,
                                                                      FileTreeInfo.Sentence, FileTreeInfo.time.ToString(),
                                                                      m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_501_TXT),
                                                                      FileTreeInfo.ElementID.ToString()});
                        Settings.Cells[4] = CreateItemCheckBox(false);

                    }
                    else if (TreeItemKind.MemoryCardParameter == Kind)
                    {
                        Settings = itemGroup.Nodes.Add(new object[] { null, szFileName, null, null, null, szDetailButton,
                                                                      FileTreeInfo.Sentence, FileTreeInfo.time.ToString(),
                                                                      m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_501_TXT),
                                                                      FileTreeInfo.ElementID.ToString()});

                        //SDスロットが存在した場合のみSDへの書き込みを行えるようにします
                        if (m_bArea && m_bReady)
                        {
                            Settings.Cells[3] = CreateItemCheckBox(false);
                        }
                    }
                    else if (TreeItemKind.SimpleMotionEx == Kind)
                    {
                        // For this kind and for MotionUnit, column 4 holds a plain false value
                        // rather than a checkbox cell.
                        Settings = itemGroup.Nodes.Add(new object[] { null, szFileName, null, null, false, szDetailButton,
                                                                      FileTreeInfo.Sentence, FileTreeInfo.time.ToString(),
                                                                      m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_501_TXT),
                                                                      FileTreeInfo.ElementID.ToString()});
                        if (TreeItemKind.SimpleMotionEx == Kind)
                        {
                            Settings.Cells[2] = CreateItemCheckBox(false);
                            //SDスロットが存在した場合のみSDへの書き込みを行えるようにします
                            if (m_bArea && m_bReady)
                            {
                                Settings.Cells[3] = CreateItemCheckBox(false);
                            }
                        }
                    }
                    else if (TreeItemKind.MotionUnit == Kind)
                    {
                        Settings = itemGroup.Nodes.Add(new object[] { null, szFileName, null, null, false, szDetailButton,
                                                                      FileTreeInfo.Sentence, FileTreeInfo.time.ToString(),
                                                                      m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_501_TXT),
                                                                      FileTreeInfo.ElementID.ToString()});

                        Settings.Cells[2] = CreateItemCheckBox(false);
                        //SDスロットが存在した場合のみSDへの書き込みを行えるようにします
                        if (m_bArea && m_bReady)
                        {
                            Settings.Cells[3] = CreateItemCheckBox(false);
                        }
                    }
                    else if (TreeItemKind.CameRecoUnitData == Kind)
                    {
                        Settings = itemGroup.Nodes.Add(new object[] { null, szFileName, null, null, null, szDetailButton,
                                                                      FileTreeInfo.Sentence, FileTreeInfo.time.ToString(),
                                                                      m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_501_TXT),
                                                                      FileTreeInfo.ElementID.ToString()});

                        Settings.Cells[2] = CreateItemCheckBox(false);
                        //SDスロットが存在した場合のみSDへの書き込みを行えるようにします
                        if (m_bArea && m_bReady)
                        {
                            Settings.Cells[3] = CreateItemCheckBox(false);
                        }
                    }
                    else
                    {
                        Settings = itemGroup.Nodes.Add(new object[] { null, szFileName, false, null, null, szDetailButton,
                                                                      FileTreeInfo.Sentence, FileTreeInfo.time.ToString(),
                                                                      m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_501_TXT),
                                                                      FileTreeInfo.ElementID.ToString() });

                        Settings.Cells[2] = CreateItemCheckBox(false);
                        //SDスロットが存在した場合のみSDへの書き込みを行えるようにします
                        if (m_bArea && m_bReady)
                        {
                            if (bSdCardCheck)
                            {
                                Settings.Cells[3] = CreateItemCheckBox(false);
                            }
                        }
                    }

                    // The detail button goes into the group row's column 5, not into the item row,
                    // and it is created again for every item when a button is wanted.
                    if (!string.IsNullOrEmpty(szDetailButton))
                    {
                        itemGroup.Cells[5] = CreateItemButton();
                    }
                    // ImageIndex stores the kind number, so a row's kind can be read back from its
                    // ImageIndex.
                    Settings.ImageIndex = (int)Kind;
                }
            }
        }

        /// <summary>
        /// プログラムを表示します(WR)
        /// </summary>
        /// <param name="GroupKind">プログラム種類</param>
        /// <param name="szFileKind">ファイル種類</param>
        /// <param name="TreeBaseitem">ツリー形</param>
        /// <param name="list">データリスト</param>
        /// <param name="DetailButton">ボタンの有無</param>
        /// <param name="bSDCardChk">SDカードチェック有無</param>
        public void CreateWriteChildTreeFbFun(TreeItemKind GroupKind, string szFileKind, AdvancedDataGridView.TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton, bool bSDCardChk)
        {
            IHWInfoProvider spClP = null;
            ServiceProvider spcSvc = new ServiceProvider();
            spcSvc.ProvideService<IHWInfoProvider>(out spClP);
            spClP.GetSupportInfo(1ul, 31300ul);

            // bFirstTime makes the group row appear only when the first FB or function entry is
            // met, so a list with none of these adds nothing. bSdCard records whether any child
            // got a column 3 box.
            bool bFirstTime = true;
            bool bSdCard = false;
            AdvancedDataGridView.TreeGridNode DetailSubMenu = null;

            string bDetailFolder = "";
            string bDetailProgram = "";

            // DetailButton 1 puts the detail button on the group row, 2 puts it on each child row,
            // and any other value puts it on neither.
            if (1 == DetailButton)
            {
                bDetailFolder = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_05_TXT);
            }
            else if (2 == DetailButton)
            {
                bDetailProgram = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_05_TXT);
            }

            foreach (FileTreeItemData FileTreeInfo in list)
            {
                if (TreeItemKind.Fb == FileTreeInfo.Kind || TreeItemKind.Fun == FileTreeInfo.Kind ||
                    TreeItemKind.SafetyFbFile == FileTreeInfo.Kind || TreeItemKind.SafetyFunFile == FileTreeInfo.Kind)
                {
                    if (bFirstTime)
                    {
                        DetailSubMenu = TreeBaseitem.Nodes.Add(new object[] { null, szFileKind, false, null, null, bDetailFolder, null, null, null });
                        DetailSubMenu.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
                        DetailSubMenu.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
                        DetailSubMenu.Cells[1].Style.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                        DetailSubMenu.ImageIndex = (int)GroupKind;

                        DetailSubMenu.Cells[2] = CreateItemCheckBox(false);
                        if (!string.IsNullOrEmpty(bDetailFolder))
                        {
                            DetailSubMenu.Cells[5] = CreateItemButton();
                        }
                        bFirstTime = false;
                    }

                    if (null != DetailSubMenu)
                    {
                        // Column 2 starts as the entry's Cheked value but is replaced right after
                        // by the cell from CreateItemCheckBox(false), so that value is not kept in
                        // the grid.
                        AdvancedDataGridView.TreeGridNode node = DetailSubMenu.Nodes.Add(new object[] {
                            null, FileTreeInfo.FileName, FileTreeInfo.Cheked, null, null, bDetailProgram,
                            FileTreeInfo.Sentence, FileTreeInfo.time.ToString(),
                            m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_501_TXT),
                            FileTreeInfo.ElementID.ToString()});

                        node.Cells[2] = CreateItemCheckBox(false);

                        //SDスロットが存在した場合のみSDへの書き込みを行えるようにします
                        if (m_bArea && m_bReady)
                        {
                            // The entry named SlibFbFile never gets an SD box and is hidden below,
                            // yet it still counts as a child of the group.
                            if (bSDCardChk && "SlibFbFile" != FileTreeInfo.FileName)
                            {
                                node.Cells[3] = CreateItemCheckBox(false);
                                bSdCard = true;
                            }
                        }
                        // Each child uses its own kind as ImageIndex, so FB, function and their
                        // safety forms stay distinct inside one group.
                        node.ImageIndex = (int)FileTreeInfo.Kind;
                        if (!string.IsNullOrEmpty(bDetailProgram))
                        {
                            node.Cells[5] = CreateItemButton();
                        }
                        // Uncompiled entries are drawn in grey, matching the CompiledFlag test
                        // that CreateFileTreeInfoGlobalLabel applies to global labels.
                        if (!FileTreeInfo.CompiledFlag)
                        {
                            node.Cells[1].Style.ForeColor = Color.DarkGray;
                        }
                        if ("SlibFbFile" == FileTreeInfo.FileName)
                        {
                            node.Visible = false;
                        }

                    }
                }
            }
            if (null != DetailSubMenu)
            {
                // A group with a single child is hidden. Otherwise a temporary
                // ProgramDetailSetting is initialized on the group, with mode value 9 in
                // MemCardWrite or 0 in other modes, and is disposed at once.
                if (1 == DetailSubMenu.Nodes.Count)
                {
                    DetailSubMenu.Visible = false;
                }
                else
                {
                    ProgramDetailSetting ProgramInfo = new ProgramDetailSetting();
                    int iFBExe = 0;
                    if (tabMode.MemCardWrite == TabMode)
                    {
                        iFBExe = 9;
                    }
                    ProgramInfo.Initialize(DetailSubMenu, m_pcReadWriteCtrl, iFBExe, (int)TreeItemKind.Fb);
                    ProgramInfo.Dispose();
                }
            }

            // The group row gets its own SD box only if at least one child got one. bSdCard is set
            // only after DetailSubMenu exists, so DetailSubMenu is not null here whenever bSdCard
            // is true.
            if (m_bArea && m_bReady)
            {
                if (bSdCard)
                {
                    DetailSubMenu.Cells[3] = CreateItemCheckBox(false);
                }
            }
        }

        /// <summary>
        /// グローバルファイルを表示します(WR)
        /// </summary>
        /// <param name="GroupKind">グローバルファイル種類</param>
        /// <param name="Kind">個人のグローバルファイル種類</param>
        /// <param name="szFileKind">ファイル種類</param>
        /// <param name="TreeBaseitem">ツリー形</param>
        /// <param name="list">データリスト</param>
        /// <param name="DetailButton">ボタンの有無</param>
        public void CreateWriteChildDeviceMemoryTree(TreeItemKind GroupKind, TreeItemKind Kind, string szFileKind, AdvancedDataGridView.TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton)
        {
            // GlobalKind starts at MaxSize, so the first matching entry creates the group row.
            // Every accepted entry has the same Kind, so later entries reuse that row. If Kind
            // itself is MaxSize, no group is made and nothing is added.
            AdvancedDataGridView.TreeGridNode DetailSubMenu = null;
            TreeItemKind GlobalKind = TreeItemKind.MaxSize;

            string szDetailFolder = "";
            string szDetailProgram = "";

            if (1 == DetailButton)
            {
                szDetailFolder = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_05_TXT);
            }
            else if (2 == DetailButton)
            {
                szDetailProgram = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_05_TXT);
            }

            foreach (FileTreeItemData FileTreeInfo in list)
            {
                if (Kind == FileTreeInfo.Kind)
                {
                    if (FileTreeInfo.Kind != GlobalKind)
                    {
                        GlobalKind = FileTreeInfo.Kind;
                        DetailSubMenu = TreeBaseitem.Nodes.Add(new object[] { null, szFileKind, false, null, null, szDetailFolder, null, null, null });
                        DetailSubMenu.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
                        DetailSubMenu.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
                        DetailSubMenu.Cells[1].Style.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                        DetailSubMenu.ImageIndex = (int)GroupKind;
                        DetailSubMenu.Cells[2] = CreateItemCheckBox(false);
                        if (!string.IsNullOrEmpty(szDetailFolder))
                        {
                            DetailSubMenu.Cells[5] = CreateItemButton();
                        }
                    }
                    if (null != DetailSubMenu)
                    {
                        // A DevMemDetailSetting is initialized from each entry's file name and
                        // local device memory and disposed right away, before the row is added.
                        DevMemDetailSetting _memFileSetting = new DevMemDetailSetting();
                        _memFileSetting.Initialize(m_pcReadWriteCtrl, 0, FileTreeInfo.FileName, FileTreeInfo.LocalDeviceMemory);
                        _memFileSetting.Dispose();

                        // Eleven values fill the row: column 8 shows a dash and the last column
                        // holds LocalDeviceMemory. Only column 2 gets a checkbox, so device memory
                        // rows offer no SD or column 4 choice.
                        AdvancedDataGridView.TreeGridNode node = DetailSubMenu.Nodes.Add(new object[] {
                            null, FileTreeInfo.FileName, false, null, null, szDetailProgram,
                            FileTreeInfo.Sentence, FileTreeInfo.time.ToString(),
                            "-",
                            FileTreeInfo.ElementID.ToString(),FileTreeInfo.LocalDeviceMemory});

                        node.Cells[2] = CreateItemCheckBox(false);
                        node.ImageIndex = (int)Kind;
                        if (!string.IsNullOrEmpty(szDetailProgram))
                        {
                            node.Cells[5] = CreateItemButton();
                        }
                        if (!FileTreeInfo.CompiledFlag)
                        {
                            node.Cells[1].Style.ForeColor = Color.DarkGray;
                        }
                    }
                }
            }
        }
    }
}
