/*
 * Keeps the check boxes of a three-level tree grid (root, folder, file) consistent when the user
 * clicks them. The grid has two mutually exclusive columns, 2 and 3. A click goes to
 * FixedConditionCheck, which clears the other column on the clicked node. It then either walks
 * every folder/file pair through GearingCheckFixed, or builds one queue per TreeItemKind in the
 * shared LoopList dictionary and drains it through GearingCheckForciblyFixed. The bulk actions
 * (favorites, select all, delete all) rewrite whole columns while ParentDialog.m_AllChoice or
 * m_bAllDeleteExecution is raised. They then recompute the folder and root boxes, and
 * UpdateSavedState marks the project as unsaved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Background;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Utility.Managed.Online.CommunicationOptimize;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    // 各タブページのユーザーコントロール
    public partial class RWTabPage : UserControl
    {
        #region イベントハンドラ

        #region "メインロジック"
        // チェックボタンロジック

        /// <summary>
        /// 連動してON/OFFチェックを切り替える
        /// チェックOFFの場合は条件なしで、ONの場合は条件を満たしてれば親タグをチェックON
        /// </summary>
        /// <param name="nIndex">列番号</param>
        /// <param name="CurrentNode">選択範囲</param>
        /// <param name="LoopList">対象アイテムのリスト</param>
        /// <remarks></remarks>
        protected void FixedConditionCheck(int nIndex, AdvancedDataGridView.TreeGridNode CurrentNode, Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopList)
        {
            // The trace label writes the node's name cell (column 1) as "null" when that cell is
            // empty, so tracing works for nodes without a name.
            using (GXTrace<TracePLCDialong>.TraceIO(() =>
                    string.Format("RWTabPage.FixedConditionCheck(index:{0},{1})"
                                  , nIndex
                                  , ((CurrentNode.Cells[1].Value != null) ? CurrentNode.Cells[1].Value.ToString() : "null")
                                  )
                    , null))
            {
                #region "case: 自動ワーニング有効時"
                #region "declaration"
                // The hardware support query runs before the early returns because the Verify test
                // below needs its result, and the same value is passed down to every gearing
                // method.
                IHWInfoProvider cHWInfoProvider;
                new ServiceProvider().ProvideService(out cHWInfoProvider);
                // Only the comparison of this result with 1 matters anywhere in this part of the
                // class.
                int iRetSupport = cHWInfoProvider.GetSupportInfo(1uL, 26300uL);
                #endregion

                // m_AllChoice stays true for the whole run of DoAllChoice, so any check change
                // made while it runs skips all linking here.
                if (ParentDialog.m_AllChoice || null == this.GridData)
                    return;          // すべて選択・フォーマット処理中は何もしない {NewFormat==null}は、念のため

                // With a support result of 1, Verify tabs never link. The Verify condition in the
                // branch below therefore only takes effect when the result is not 1.
                if (1 == iRetSupport && tabMode.Verify == this.TabMode)
                {
                    return;
                }
                #endregion

                // The new state is read before anything else changes. The clicked cell must hold a
                // bool, because unboxing a null cell throws.
                bool bCheck = ((bool)CurrentNode.Cells[nIndex].Value);
                // Clears the opposite column on the clicked node only, without cascading to its
                // children.
                ReverceCheckOff(nIndex, CurrentNode, false, LoopList);

                // ドライブ間で中身が同じ場合または、照合の場合
                if (m_pcReadWriteCtrl.m_bSourceDataSame[(int)GetDriveNo(CurrentNode)] || tabMode.Verify == this.TabMode)
                {
                    // 双方向に連動してON/OFFチェックを切り替える
                    foreach (AdvancedDataGridView.TreeGridNode node1 in this.GridData.Nodes[0].Nodes)
                    {
                        // フォルダを判定する
                        foreach (AdvancedDataGridView.TreeGridNode node2 in node1.Nodes)
                        {
                            // ファイルを判定する
                            if (node2.Cells[nIndex].Value != null)
                                GearingCheckFixed(nIndex, bCheck, CurrentNode, iRetSupport, node1, node2, LoopList);
                        }
                    }
                }
                else
                {
                    // 強制的に双方向に再帰的に連動してON/OFFチェックを切り替える

                    TreeItemKind tikey = (TreeItemKind)CurrentNode.ImageIndex;
                    // The queue for this kind is built only the first time the kind appears in
                    // LoopList. A later call that shares the same dictionary keeps consuming what
                    // is left instead of starting over.
                    UpdateLoopList(nIndex, tikey, LoopList);

                    // The queue is looked up again on every pass, so pairs that a nested call
                    // dequeues from the same LoopList are not processed twice. For example, a
                    // folder holding three files with check boxes queues three pairs, and this
                    // loop runs three times.
                    while (0 < LoopList[(TreeItemKind)CurrentNode.ImageIndex].Count)
                    {
                        FolderFilePair pair = LoopList[(TreeItemKind)CurrentNode.ImageIndex].Dequeue();
                        // The kind of the clicked node is passed, not the node itself, so the
                        // forced path decides by kind alone.
                        GearingCheckForciblyFixed(nIndex, bCheck, (TreeItemKind)CurrentNode.ImageIndex, iRetSupport, pair.objFolderNode, pair.objFileNode, LoopList);
                    }
                }
            }
        }

        /// <summary>
        /// Fills LoopList for one kind with every folder/file pair under the first root whose file
        /// has a check box in column nIndex. LoopList must not be null. If the kind is already
        /// present, even with an empty queue, nothing is added.
        /// </summary>
        private void UpdateLoopList(int nIndex, TreeItemKind currentNodeKind, Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopList)
        {
            using (GXTraceIO traceIO = GXTrace<TracePLCDialong>.TraceIO(() =>
                    string.Format("RWTabPage.UpdateLoopList(index:{0},{1},{2})"
                                  , nIndex
                                  , currentNodeKind
                                  , (LoopList != null) ? LoopList.Count.ToString() : "null"
                                  )
                    , null))
            {
                // The traced result is the number of kinds held in LoopList, not the number of
                // queued pairs.
                GXTraceIO.SetResult(traceIO, () => (LoopList != null) ? LoopList.Count.ToString() : "null");

                if (!LoopList.ContainsKey(currentNodeKind))
                {
                    // 初回検知時の処理(リストがTreeItemKindごと)
                    LoopList.Add(currentNodeKind, new Queue<FolderFilePair>());
                    // Only root Nodes[0] is scanned. Its children are treated as folders and their
                    // children as files.
                    foreach (AdvancedDataGridView.TreeGridNode objFolderNode in this.GridData.Nodes[0].Nodes)
                    {
                        foreach (AdvancedDataGridView.TreeGridNode objFileNode in objFolderNode.Nodes)
                        {
                            // A file whose cell in this column is null has no check box, so it is
                            // never queued.
                            if (null != objFileNode.Cells[nIndex].Value)
                                LoopList[currentNodeKind].Enqueue(new FolderFilePair(objFolderNode, objFileNode));
                        }
                    }
                }
            }
        }
        //
        // CurrentNodekindに応じて、TreeItemKindが適切に連動処理を行う。連動処理は全て再帰的に同じ処理持ちの呼び出し。
        private void GearingCheckForciblyFixed(int nIndex, bool bCheck, TreeItemKind currentNodeKind, int iRetSupport, AdvancedDataGridView.TreeGridNode objFolderNode, AdvancedDataGridView.TreeGridNode objFileNode, Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopList)
        {
            // The trace reads LoopList[currentNodeKind], so this method expects UpdateLoopList to
            // have already added that kind.
            using (GXTrace<TracePLCDialong>.TraceIO(() =>
                    string.Format("RWTabPage.GearingCheckForciblyFixed(index:{0},{1},{2},{3},{4},{5},{6})"
                                  , nIndex
                                  , bCheck
                                  , currentNodeKind
                                  , iRetSupport
                                  , ((objFolderNode.Cells[1].Value != null) ? objFolderNode.Cells[1].Value.ToString() : "null")
                                  , ((objFileNode.Cells[1].Value != null) ? objFileNode.Cells[1].Value.ToString() : "null")
                                  , LoopList[currentNodeKind].Count
                                  )
                    , null))
            {


                TreeItemKind FolderKind = (TreeItemKind)objFolderNode.ImageIndex;
                TreeItemKind FileKind = (TreeItemKind)objFileNode.ImageIndex;
                // Pairs under any folder other than these six kinds are left untouched.
                if (TreeItemKind.ParamFolder == FolderKind ||
                    TreeItemKind.ProgramFolder == FolderKind ||
                    TreeItemKind.GlobalLabelFolder == FolderKind ||
                    TreeItemKind.FBFUNFolder == FolderKind ||
                    TreeItemKind.GlobalLabelInitFolder == FolderKind ||
                    TreeItemKind.LocalLabelInitFolder == FolderKind)
                {
                    // First branch: the clicked item is a program, label or safety folder or file.
                    // Linking then spreads to each allowed pair.
                    if (TreeItemKind.ProgramFolder == currentNodeKind ||
                        TreeItemKind.GlobalLabelFolder == currentNodeKind ||
                        TreeItemKind.FBFUNFolder == currentNodeKind ||
                        TreeItemKind.GlobalLabelInitFolder == currentNodeKind ||
                        TreeItemKind.LocalLabelInitFolder == currentNodeKind ||
                        TreeItemKind.Program == currentNodeKind ||
                        TreeItemKind.Fb == currentNodeKind ||
                        TreeItemKind.Fun == currentNodeKind ||
                        TreeItemKind.GlobalLabel == currentNodeKind ||
                        TreeItemKind.GlobalLabelAllocation == currentNodeKind ||
                        TreeItemKind.GlobalLabelInit == currentNodeKind ||
                        TreeItemKind.LocalLabelInit == currentNodeKind ||
                        //---safely
                        TreeItemKind.SafetyProgram == currentNodeKind ||
                        TreeItemKind.SafetyFbFile == currentNodeKind ||
                        TreeItemKind.SafetyFunFile == currentNodeKind ||
                        TreeItemKind.SafetyCommonGlobalLabel == currentNodeKind ||
                        TreeItemKind.SafetyGlobalLabel == currentNodeKind
                        )
                    {
                        // In this branch, pairs under a parameter folder never change.
                        if (TreeItemKind.ParamFolder == FolderKind)
                        {
                            return;
                        }

                        // A pair rejected by CheckFBFUNFileCompiled is skipped before any cell
                        // changes.
                        if (!CheckFBFUNFileCompiled(FolderKind, FileKind, objFileNode))
                        {
                            return;
                        }
                        // The folder is set even when the file has no check box, because the
                        // file's null test comes after.
                        objFolderNode.Cells[nIndex].Value = bCheck;
                        ReverceCheckOff(nIndex, objFolderNode, false, LoopList);
                        if (null != objFileNode.Cells[nIndex].Value)
                        {
                            objFileNode.Cells[nIndex].Value = bCheck;
                            ReverceCheckOff(nIndex, objFileNode, false, LoopList);
                            // These file kinds are handled a second time through
                            // ChangeCheckStateCPU_Child, so their own linked items follow the
                            // change.
                            if (TreeItemKind.Program == FileKind ||
                                TreeItemKind.Fb == FileKind ||
                                TreeItemKind.Fun == FileKind ||
                                TreeItemKind.GlobalLabel == FileKind ||
                                TreeItemKind.SafetyProgram == FileKind ||
                                TreeItemKind.SafetyFbFile == FileKind ||
                                TreeItemKind.SafetyFunFile == FileKind ||
                                TreeItemKind.SafetyCommonGlobalLabel == FileKind ||
                                TreeItemKind.SafetyGlobalLabel == FileKind ||
                                TreeItemKind.SafetyUnitParameter == FileKind ||
                                false)
                            {
                                objFileNode.Cells[nIndex].Value = !bCheck;	// 再処理するため、Noopにしておく
                                // ChangeCheckStateCPU_Child gets false here. ReverceCheckOff below
                                // gets true, so clearing the opposite column on this file also
                                // cascades through ChangeCheckStateCPU_Child.
                                ChangeCheckStateCPU_Child(nIndex, objFileNode, false, LoopList);
                                ReverceCheckOff(nIndex, objFileNode, true, LoopList);
                            }
                        }
                    }
                    else if (TreeItemKind.ParamFolder == currentNodeKind)
                    {
                        // Extension-parameter kinds are skipped when extension parameters are
                        // chosen for the drive.
                        if (m_pcReadWriteCtrl.CheckUnitExtensionParamKindAll((int)FileKind) && m_pcReadWriteCtrl.IsOptionDataChoiceDriveEXPARAM())
                        {
                            return;
                        }

                        // When a parameter folder is clicked, program, label and safety files stay
                        // as they are and their folder is not touched either.
                        if (TreeItemKind.Program == FileKind ||
                            TreeItemKind.Fb == FileKind ||
                            TreeItemKind.Fun == FileKind ||
                            TreeItemKind.GlobalLabel == FileKind ||
                            TreeItemKind.SafetyProgram == FileKind ||
                            TreeItemKind.SafetyFbFile == FileKind ||
                            TreeItemKind.SafetyFunFile == FileKind ||
                            TreeItemKind.SafetyCommonGlobalLabel == FileKind ||
                            TreeItemKind.SafetyGlobalLabel == FileKind ||
                            TreeItemKind.SafetyUnitParameter == FileKind ||
                            false)
                        {
                            return;
                        }
                        // The same compile check as in the first branch, applied before the folder
                        // cell is written.
                        if (!CheckFBFUNFileCompiled(FolderKind, FileKind, objFileNode))
                        {
                            return;
                        }
                        objFolderNode.Cells[nIndex].Value = bCheck;
                        ReverceCheckOff(nIndex, objFolderNode, false, LoopList);
                        if (null != objFileNode.Cells[nIndex].Value)
                        {
                            objFileNode.Cells[nIndex].Value = bCheck;
                            // UnitParameter files, and SystemParameter files when the support
                            // result is 1, go through the re-handling path. Other files only lose
                            // their opposite-column check.
                            if (TreeItemKind.UnitParameter == FileKind ||
                                (TreeItemKind.SystemParameter == FileKind && 1 == iRetSupport) ||
                                //---safely
                                TreeItemKind.Program == FileKind ||
                                TreeItemKind.Fb == FileKind ||
                                TreeItemKind.Fun == FileKind ||
                                TreeItemKind.GlobalLabel == FileKind ||
                                TreeItemKind.SafetyProgram == FileKind ||
                                TreeItemKind.SafetyFbFile == FileKind ||
                                TreeItemKind.SafetyFunFile == FileKind ||
                                TreeItemKind.SafetyCommonGlobalLabel == FileKind ||
                                TreeItemKind.SafetyGlobalLabel == FileKind ||
                                TreeItemKind.SafetyUnitParameter == FileKind ||
                                false)
                                {
                                    //・ファイル引継ぎとして再処理する場合は、Onの場合となる初回条件を作り、ファイル引継ぎで特有コードを再処理するように対応。
                                    //再処理するための対応
                                    objFileNode.Cells[nIndex].Value = !bCheck;	// 再処理するため、Noopにしておく
                                    // Same order as in the first branch: put the cell back to
                                    // !bCheck, re-handle the file, then cascade when clearing the
                                    // opposite column.
                                    ChangeCheckStateCPU_Child(nIndex, objFileNode, false, LoopList);
                                    //ファイル引継ぎで特有コードを再処理するように対応。ReverceCheckOffの別のところにファイル引継ぎは処理がありそちらで処理
                                    ReverceCheckOff(nIndex, objFileNode, true, LoopList);
                                }
                            else
                            {
                                // Files that need no re-handling only have the opposite column
                                // cleared, with no cascade.
                                ReverceCheckOff(nIndex, objFileNode, false, LoopList);
                            }
                        }
                    }
                }
            }
        }
        //
        // CurrentNodekindを基準に連動を行う
        private void GearingCheckFixed(int nIndex, bool bCheck, AdvancedDataGridView.TreeGridNode CurrentNode, int iRetSupport, AdvancedDataGridView.TreeGridNode objFolderNode, AdvancedDataGridView.TreeGridNode objFileNode, Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopList)
        {
            TreeItemKind FolderKind = (TreeItemKind)objFolderNode.ImageIndex;
            TreeItemKind FileKind = (TreeItemKind)objFileNode.ImageIndex;
            TreeItemKind currentNode = (TreeItemKind)CurrentNode.ImageIndex;
            // Global-label folders and program folders go to separate handlers. A folder kind
            // matches at most one of the two tests, and pairs under any other folder are ignored
            // on this path.
            if (TreeItemKind.GlobalLabelFolder == FolderKind ||
                TreeItemKind.GlobalLabelInitFolder == FolderKind)
            {
                GearingCheckFixedForGVLFolder(nIndex, bCheck, CurrentNode, iRetSupport, objFolderNode, objFileNode, LoopList);
            }
            if (TreeItemKind.ProgramFolder == FolderKind ||
                TreeItemKind.LocalLabelInitFolder == FolderKind)
            {
                GearingCheckFixedForPRGFolder(nIndex, bCheck, CurrentNode, iRetSupport, objFolderNode, objFileNode, LoopList);
            }
        }
        // CurrentNodekindがGlobalLabelFolderであり、
        private void GearingCheckFixedForGVLFolder(int nIndex, bool bCheck, AdvancedDataGridView.TreeGridNode CurrentNode, int iRetSupport, AdvancedDataGridView.TreeGridNode objFolderNode, AdvancedDataGridView.TreeGridNode objFileNode, Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopList)
        {
            TreeItemKind FileKind = (TreeItemKind)objFileNode.ImageIndex;
            // UISubKey is the raw image index of the clicked node, not of the folder or file being
            // visited.
            int UISubKey = CurrentNode.ImageIndex;
            // Only clicks on nodes with these five image indexes link into global-label folders.
            // Any other click leaves these pairs as they are.
            if (25 == UISubKey || 12 == UISubKey || 35 == UISubKey || 13 == UISubKey || 26 == UISubKey)
            {
                // When GlobalLabelLinkCheck rejects the pair, neither the folder nor the file
                // changes.
                if (!GlobalLabelLinkCheck(UISubKey, FileKind))
                {
                    return;
                }
                objFolderNode.Cells[nIndex].Value = bCheck;
                ReverceCheckOff(nIndex, objFolderNode, false, LoopList);
                // The file cell is written without a null test. FixedConditionCheck only calls
                // this path for files whose cell in this column is not null.
                objFileNode.Cells[nIndex].Value = bCheck;
                ReverceCheckOff(nIndex, objFileNode, false, LoopList);

                // Label and safety label files are handled a second time after being set.
                if (TreeItemKind.GlobalLabel == FileKind ||
                    //---safety
                    TreeItemKind.SafetyGlobalLabel == FileKind ||
                    TreeItemKind.SafetyCommonGlobalLabel == FileKind |
                    false)
                {
                    objFileNode.Cells[nIndex].Value = !bCheck;	// 再処理するため、Noopにしておく
                    // Unlike the other paths, ChangeCheckStateCPU_Child is called here with true
                    // as its third argument.
                    ChangeCheckStateCPU_Child(nIndex, objFileNode, true, LoopList);
                    ReverceCheckOff(nIndex, objFileNode, true, LoopList);
                }
            }
        }
        // 
        // CurrentNodekindがProgramFolderであり
        private void GearingCheckFixedForPRGFolder(int nIndex, bool bCheck, AdvancedDataGridView.TreeGridNode CurrentNode, int iRetSupport, AdvancedDataGridView.TreeGridNode objFolderNode, AdvancedDataGridView.TreeGridNode objFileNode, Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopList)
        {
            TreeItemKind FileKind = (TreeItemKind)objFileNode.ImageIndex;
            int UISubKey = CurrentNode.ImageIndex;
            // These two image indexes of the clicked node link the whole program folder: the
            // folder and each of its files.
            if (27 == UISubKey || 4 == UISubKey)
            {
                // A file with this image index is skipped completely, and its folder cell is not
                // written for this pair.
                if (48/*TreeItemKind.ResourceAllocationInformation*/ == objFileNode.ImageIndex)
                {
                    return;
                }
                objFolderNode.Cells[nIndex].Value = bCheck;
                ReverceCheckOff(nIndex, objFolderNode, false, LoopList);
                if (null != objFileNode.Cells[nIndex].Value)
                {
                    objFileNode.Cells[nIndex].Value = bCheck;
                    // Program files are handled a second time. Other files only lose their
                    // opposite-column check.
                    if (TreeItemKind.Program == FileKind)
                    {
                        objFileNode.Cells[nIndex].Value = !bCheck;	// 再処理するため、Noopにしておく
                        ChangeCheckStateCPU_Child(nIndex, objFileNode, false, LoopList);
                        ReverceCheckOff(nIndex, objFileNode, true, LoopList);
                    }
                    else
                    {
                        ReverceCheckOff(nIndex, objFileNode, false, LoopList);
                    }
                }
            }
            else if (5 == UISubKey)
            {
                // For this clicked index, only the LocalLabelInit file whose name cell equals the
                // clicked node's name follows the click. Two null names also compare equal here.
                if (TreeItemKind.LocalLabelInit == FileKind &&
                    ((string)objFileNode.Cells[1].Value == (string)CurrentNode.Cells[1].Value))
                {
                    if (null != objFileNode.Cells[nIndex].Value)
                    {
                        objFileNode.Cells[nIndex].Value = bCheck;
                        ReverceCheckOff(nIndex, objFileNode, false, LoopList);
                    }
                }
            }
            else if (28 == UISubKey)// 28 == TreeItemKind.Program
            {
                // Only the Program file with the same name as the clicked node is affected.
                if (TreeItemKind.Program == FileKind &&
                    ((string)objFileNode.Cells[1].Value == (string)CurrentNode.Cells[1].Value))
                {
                    if (null != objFileNode.Cells[nIndex].Value)
                    {
                        // This branch does not write the file cell first. It passes the file
                        // straight to ChangeCheckStateCPU_Child and then clears the opposite
                        // column with a cascade.
                        ChangeCheckStateCPU_Child(nIndex, objFileNode, false, LoopList);
                        ReverceCheckOff(nIndex, objFileNode, true, LoopList);
                    }
                }
            }
        }
        //
        private void ReverceCheckOff(int nIndex, AdvancedDataGridView.TreeGridNode CurrentNode, bool bCallTreeTarget, Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopList)
        {
            // Columns 2 and 3 exclude each other. nIndex 2 clears column 3, and any other index
            // clears column 2, so nIndex 3 gives i = 2.
            int i = (nIndex == 2) ? 3 : 2;
            // Nothing happens when the opposite cell has no check box or is already off.
            if (null != CurrentNode.Cells[i].Value && (bool)CurrentNode.Cells[i].Value)
            {
                CurrentNode.Cells[i].Value = false;
                // The cascade runs on the opposite column i, so the node's children are unchecked
                // in that column too.
                if (bCallTreeTarget)
                {
                    ChangeCheckStateCPU_Child(i, CurrentNode, false, LoopList);
                }
            }
        }
        /// <summary>
        /// 親の同じmodeのチェックをしていく
        /// </summary>
        /// <param name="iIndex">列番号</param>
        /// TreeGridViewはツリー表なので
        /// root - folder - file
        ///  の三階層構造
        /// 下位层からチェック
        protected virtual void ChangeParentCheckBox(int iIndex)
        {
            // Runs bottom-up for every root: first each folder from its files, then the root from
            // its folders.
            foreach (AdvancedDataGridView.TreeGridNode objRootNode in this.GridData.Nodes)
            {
                //
                //全部のチェックボックスがオン、なら親のチェックはオンにする
                bool bFileCheck = false;
                foreach (AdvancedDataGridView.TreeGridNode objFolderNode in objRootNode.Nodes)
                {
                    // A folder whose files all lack a check box in this column ends up false,
                    // because the flag starts false and is never set.
                    bool bFolderCheck = false;
                    foreach (AdvancedDataGridView.TreeGridNode objFileNode in objFolderNode.Nodes)
                    {
                        if (objFileNode.Cells[iIndex].Value != null)
                        {
                            // The folder is on only if every file with a check box is on. For
                            // files true, true, false, the loop breaks at the third with false.
                            // For true, true, the result is true.
                            if ((bool)objFileNode.Cells[iIndex].Value)
                            {
                                //全部のチェックボックスがオンであるならif文を通る
                                //かつ　合間にifが入っているとき( ex.false~true~false) 途切れるため更新される
                                bFolderCheck = true;
                            }
                            else
                            {
                                //chechボックスが一つでもオンでないならif文の中へ
                                bFolderCheck = false;
                                // The break stops at the first unchecked file, so a later checked
                                // file cannot turn the folder back on.
                                break;
                            }
                        }
                    }

                    //ノードにチェックボックスがあるなら書き込む
                    if (objFolderNode.Cells[iIndex].Value != null)
                    {
                        // A folder without a check box of its own is never written.
                        objFolderNode.Cells[iIndex].Value = bFolderCheck;
                    }
                }

                // The same rule one level up, using the folder values just written: one unchecked
                // folder makes the root false.
                foreach (AdvancedDataGridView.TreeGridNode objFolderNode in objRootNode.Nodes)
                {
                    if (objFolderNode.Cells[iIndex].Value != null)
                    {
                        if ((bool)objFolderNode.Cells[iIndex].Value)
                        {
                            bFileCheck = true;
                        }
                        else
                        {
                            bFileCheck = false;
                            break;
                        }
                    }
                }
                //treeFileの書き込み処理
                if (objRootNode.Cells[iIndex].Value != null)
                {
                    // The root is written only if it has a check box in this column.
                    objRootNode.Cells[iIndex].Value = bFileCheck;
                }
            }
        }
        /// <summary>
        /// お気に入り操作の取扱い
        /// </summary>
        protected virtual void btn_Favorite_Click(object sender, EventArgs e)
        {
            btn_Favorite_Click_Sub(sender, e);
            // The follow-up warning check runs with -1 and null after favorites are applied, even
            // when applying them stopped early.
            CheckSlaveUnitWarning_FXV(-1, null);
        }

        private void btn_Favorite_Click_Sub(object sender, EventArgs e)
        {
            // GetFavoriteItemModel fills this 15-slot array by ref. Slot j is mapped to a folder
            // kind through ConvertTreeIndex.
            CheckBox[] pFavoriteSW = new CheckBox[15];   // お気に入りチェック用の構造体を作る。
            m_pcReadWriteCtrl.GetFavoriteItemModel(ref pFavoriteSW);

            // All grid changes happen inside one CommunicationOptimize scope, which is disposed
            // when the block ends.
            using (new CommunicationOptimize())
            {
                //ダブっているかもしれませんが、ここでもチェック
                if (!CheckTreeGridView(this.GridData)) return;

                if (null == pFavoriteSW) return;

                // メインドライブの取得
                DialogResult result = DialogResult.OK;
                // The user picks the target column. Cancel leaves the grid unchanged.
                int iFavoriteIndex = GetTargetDriveIndex("", out result);
                if (DialogResult.Cancel == result)
                {
                    return;
                }


                // All checks in the column of the currently chosen drive are cleared before
                // favorites are applied to the picked column.
                DoChangeCheckState(ParentDialog.ChoiceDrive.m_nDrive, false, GridData.Nodes[0]);

                // お気に入りはダイアログのツリー全体に反映させるので、要素としてヘッダ部とルートPDMも含めて且つNULLにする事で連動処理を行わせない。
                Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopList = new Dictionary<TreeItemKind, Queue<FolderFilePair>>();
                // Each folder is compared with every checked favorite slot. A folder is acted on
                // only when its kind matches the slot's mapped kind.
                for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
                {
                    for (int j = 0; j < pFavoriteSW.Count(); j++)
                    {
                        if (pFavoriteSW[j].Checked)
                        {
                            if (m_pcReadWriteCtrl.ConvertTreeIndex(j) == (TreeItemKind)this.GridData.Nodes[0].Nodes[i].ImageIndex)
                            {
                                // Only folders that have a check box and are still unchecked are
                                // set, so a second favorite that maps to the same folder does
                                // nothing.
                                if (pFavoriteSW[j].Checked &&
                                    (GridData.Nodes[0].Nodes[i].Cells[iFavoriteIndex].Value != null) &&
                                    !(bool)GridData.Nodes[0].Nodes[i].Cells[iFavoriteIndex].Value)
                                {
                                    // One LoopList serves every favorite in this run, so each
                                    // kind's queue is built once for the whole run, not once per
                                    // folder.
                                    ChangeCheckStateCPU(iFavoriteIndex, GridData.Nodes[0].Nodes[i], LoopList);
                                    FixedConditionCheck(iFavoriteIndex, GridData.Nodes[0].Nodes[i], LoopList);
                                    // For a folder with image index 6, only the first child with
                                    // image index 59 gets the PROFIBUS download setting and the
                                    // entity update.
                                    if (6 == GridData.Nodes[0].Nodes[i].ImageIndex)
                                    {
                                        for (int k = 0; k < GridData.Nodes[0].Nodes[i].Nodes.Count; k++)
                                        {
                                            if (59 == GridData.Nodes[0].Nodes[i].Nodes[k].ImageIndex)
                                            {
                                                SetPROFIBUSConsistentDownload(iFavoriteIndex, GridData.Nodes[0].Nodes[i].Nodes[k]);
                                                m_pcReadWriteCtrl.ConfigureProfibusEntity(false);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Folder and root boxes are recomputed for both exclusive columns, because linking
                // may have cleared either one.
                ChangeParentCheckBox(2);
                ChangeParentCheckBox(3);
            }
        }

        /// <summary>
        /// 全選択処理の取扱い
        /// </summary>
        protected virtual void btn_AllChoice_Click(object sender, EventArgs e)
        {
            // 全選択の場合はチェックした項目を対象とする
            DoAllChoice(true, 2, true);
            // The project is marked as unsaved only after the select-all has finished.
            UpdateSavedState();
            CheckSlaveUnitWarning_FXV(-1, null);
        }

        /// <summary>
        /// すべてを選択あるいはすべてを非選択とする
        /// </summary>
        public void DoAllChoice(bool bSelect, int iIndexNo, bool bDriveSelect = true)
        {
            DialogResult result;
            bool bCheck_Old = false;

            // Every return path below clears this flag again, so FixedConditionCheck links nothing
            // only while this method runs.
            ParentDialog.m_AllChoice = true;

            //ダブっているかもしれませんが、ここでもチェック
            if (!CheckTreeGridView(this.GridData))
            {
                ParentDialog.m_AllChoice = false;
                return;
            }
            if (bSelect)
            {
                if (bDriveSelect)
                {
                    // With bDriveSelect, the user's choice replaces the iIndexNo argument. Cancel
                    // returns before anything changes.
                    iIndexNo = GetTargetDriveIndex("", out result);
                    if (DialogResult.Cancel == result)
                    {
                        ParentDialog.m_AllChoice = false;
                        return;
                    }
                }
                // The chosen column is cleared first, so select-all rebuilds it from an empty
                // state.
                DoChangeCheckState(iIndexNo, false, GridData.Nodes[0]);
            }
            else
            {
                // 一つでも入っていなければ先頭行で全チェックとし、全部入っていたら全チェックを外す
                bCheck_Old = (bool)GridData.Nodes[0].Cells[iIndexNo].Value;

                // When bSelect is false this acts as a toggle. An unchecked root clears the column
                // and goes on to check everything. A checked root clears the chosen drive's column
                // and stops.
                if (!bCheck_Old)
                {
                    DoChangeCheckState(iIndexNo, bCheck_Old, GridData.Nodes[0]);
                }
                else
                {
                    DoChangeCheckState(ParentDialog.ChoiceDrive.m_nDrive, false, GridData.Nodes[0]);
                    ParentDialog.m_AllChoice = false;
                    return;
                }
            }

            // Each top-level folder is handled on its own.
            for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
            {
                AdvancedDataGridView.TreeGridNode cTgNode = this.GridData.Nodes[0].Nodes[i];

                // The exclusive columns 2 and 3 go through the linking path. Any other column is
                // simply toggled per folder.
                if (2 == iIndexNo ||          // 転送対象
                    3 == iIndexNo)            // 消去対象
                {
                    // Each folder gets a new LoopList, so queues are not shared between folders
                    // here, unlike in the favorites path.
                    ChangeCheckStateCPU(iIndexNo, cTgNode, new Dictionary<TreeItemKind, Queue<FolderFilePair>>());

                    // Same PROFIBUS handling as in the favorites path: only the first child with
                    // index 59 of a folder with index 6.
                    if (6 == GridData.Nodes[0].Nodes[i].ImageIndex)
                    {
                        for (int k = 0; k < GridData.Nodes[0].Nodes[i].Nodes.Count; k++)
                        {
                            if (59 == GridData.Nodes[0].Nodes[i].Nodes[k].ImageIndex)
                            {
                                SetPROFIBUSConsistentDownload(iIndexNo, GridData.Nodes[0].Nodes[i].Nodes[k]);
                                m_pcReadWriteCtrl.ConfigureProfibusEntity(false);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // ChangeCheckState flips the folder's current value, so a folder that was
                    // already checked becomes unchecked.
                    ChangeCheckState(iIndexNo, cTgNode);
                }

            }

            // isSomethingChecked Checkが入っているかのフラグ
            if (GridData.Nodes[0].Cells[iIndexNo].Value != null)
            {
                bool isSomethingChecked = true;
                // Despite the names, the outer loop walks folders and the inner loop walks their
                // files.
                for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
                {
                    AdvancedDataGridView.TreeGridNode rootNode = this.GridData.Nodes[0].Nodes[i];
                    for (int j = 0; j < rootNode.Nodes.Count; j++)
                    {
                        AdvancedDataGridView.TreeGridNode objFolderNode = rootNode.Nodes[j];
                        if (objFolderNode.Cells[iIndexNo].Value != null)
                        {
                            if (!(bool)objFolderNode.Cells[iIndexNo].Value)
                            {// １つでも入っていなければ全選択を外せない
                                // Any file with an unchecked box makes its folder false. The break
                                // leaves only the inner loop, so every other folder is still
                                // checked.
                                isSomethingChecked = false;
                                rootNode.Cells[iIndexNo].Value = false;
                                break;
                            }
                        }
                    }
                }
                // bCheck_Old is always false when this is reached, because the toggle path returns
                // when it is true. So the root becomes checked only when no unchecked box was
                // found.
                if (isSomethingChecked)
                {
                    GridData.Nodes[0].Cells[iIndexNo].Value = !bCheck_Old;
                }
            }

            ParentDialog.m_AllChoice = false;
        }
        /// <summary>
        /// 全消去ボタン押下時の処理
        /// </summary>
        protected virtual void btn_AllDelete_Click(object sender, EventArgs e)
        {
            //ダブっているかもしれませんが、ここでもチェック
            if (!CheckTreeGridView(this.GridData))
            {
                return;
            }
            // The flag is raised only for the clearing call below, so code reached from
            // DoChangeCheckState can tell a delete-all apart from other changes.
            m_bAllDeleteExecution = true;


            DoChangeCheckState(ParentDialog.ChoiceDrive.m_nDrive, false, GridData.Nodes[0]);
            // The flag is lowered right after clearing, before the unsaved state is set.
            m_bAllDeleteExecution = false;

            //Check状態が変更されたので
            UpdateSavedState();
        }
        //---------
        protected void UpdateSavedState()
        {
            // パラメータが更新されたことをFMに通知
            // FM(FunctionManager)からProject内の平文パラメータへアクセスする時は、
            // FindFirstDescendant(FunctionTypes.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo)を使用する。
            Mileria.GXW3.Entity.Managed.Framework.IRoot root = null;
            Mileria.GXW3.Entity.Managed.Framework.IElement paramElement = null;
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IOnlineOperationDlgInfo opDlgInfo = null;

            // Only the root lookup happens inside the provider's using scope.
            using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                // Projectエレメントのルートを検索
                root = entityProvider.FindRoot("Project");
            }

            // Each step checks for null. A missing project root, a missing dialog-info element, or
            // an element of another type makes the method return with nothing changed.
            if (null != root)
            {
                // 第一属性のみを検索
                paramElement = ((Mileria.GXW3.Entity.Managed.Framework.IElement)root).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo);
            }
            if (null != paramElement)
            {
                opDlgInfo = paramElement as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IOnlineOperationDlgInfo;
            }

            if (null != opDlgInfo)
            {
                // 未保存フラグを成立させる
                if (opDlgInfo.GetUnsavedStateFlag() == false)
                {
                    // The flag is set only when it is not yet set, so repeated calls leave it
                    // unchanged.
                    opDlgInfo.SetUnsavedStateFlag(true);
                }
            }
        }
        //---add "+ - ボタン"
        protected virtual void btn_TreeOpen_Click(object sender, EventArgs e)
        {
            if (!CheckTreeGridView(this.GridData))
            {
                return;
            }
            // The tree expand/collapse change happens only when CheckTreeGridView accepts the
            // grid.
            ChangeTreeState();
        }
        //---add "+ - ボタン" (end)
        public virtual UInt32 doButtonMain()
        {
            // The base version does nothing and returns 0. Derived tab pages can override it.
            return 0;
        }
        protected void ChangeCheckState(int nIndex, AdvancedDataGridView.TreeGridNode CurrentNode)
        {
            using (GXTrace<TracePLCDialong>.TraceIO(() =>
                string.Format("RWTabPage.ChangeCheckState({0},{1})"
                              , nIndex
                              , ((CurrentNode.Cells[1].Value != null) ? CurrentNode.Cells[1].Value.ToString() : "null")
                              )
                , null))
            {
                // A null cell means this node has no check box in the column, so a click does
                // nothing.
                if (null != CurrentNode.Cells[nIndex].Value)
                {
                    // The new state is the inverse of the current one and is passed to
                    // DoChangeCheckState.
                    bool bCheck = !(bool)CurrentNode.Cells[nIndex].Value;
                    DoChangeCheckState(nIndex, bCheck, CurrentNode);
                }
            }
        }
        /// <summary>
        /// Toggles a single file row. When it is being checked, it first clears siblings that may
        /// not stay selected together with it.
        /// </summary>
        protected void ChangeCheckStateForOneFile(int nIndex, AdvancedDataGridView.TreeGridNode CurrentNode)
        {
            IHWInfoProvider cHWInfoProvider;
            new ServiceProvider().ProvideService(out cHWInfoProvider);
            int iRetSupport = cHWInfoProvider.GetSupportInfo(1uL, 26300uL);
            if (null != CurrentNode.Cells[nIndex].Value)
            {
                bool bCheck = !(bool)CurrentNode.Cells[nIndex].Value;
                // The sibling rules apply only to nodes with a parent and only when checking.
                // Unchecking goes straight to DoChangeCheckState.
                if (CurrentNode.Parent != null)
                {
                    if (bCheck)
                    {
                        // Picks the flag column: 9 by default, 10 on Read tabs, on Verify tabs
                        // with at least 11 cells, and on MemCardWrite when the support result is
                        // 1. For example, a Write tab with a support result other than 1 uses 9.
                        int iIndex = 9;
                        if (tabMode.Read == this.TabMode ||
                            ((tabMode.Verify == this.TabMode) && (11 <= CurrentNode.Cells.Count))
                            )
                        {
                            iIndex = 10;
                        }
                        if (1 == iRetSupport && tabMode.MemCardWrite == this.TabMode)
                        {
                            iIndex = 10;
                        }

                        // On Verify tabs with 11 or more cells, every sibling is cleared, so the
                        // clicked row ends up as the only selected one.
                        if (tabMode.Verify == this.TabMode && (11 <= CurrentNode.Cells.Count))
                        {
                            //照合でのParamFolderのときはEx無ファイルのみ単一行選択可とする
                            for (int i = 0; i < CurrentNode.Parent.Nodes.Count; i++)
                            {
                                if (CurrentNode.Parent.Nodes[i].Cells[nIndex].Value != null)
                                {
                                    CurrentNode.Parent.Nodes[i].Cells[nIndex].Value = false;
                                }
                            }
                        }
                        else if (false == (bool)CurrentNode.Cells[iIndex].Value || !m_pcReadWriteCtrl.IsLocalDeviceSetting(this.GetCurrentMode, (string)CurrentNode.Cells[1].Value))
                        {
                            // When the clicked row's flag is false or it is not a local device
                            // setting, siblings with the same problem are cleared. Siblings whose
                            // flag is true and that are local keep their checks.
                            for (int i = 0; i < CurrentNode.Parent.Nodes.Count; i++)
                            {
                                if (CurrentNode.Parent.Nodes[i].Cells[nIndex].Value != null)
                                {
                                    if (false == (bool)CurrentNode.Parent.Nodes[i].Cells[iIndex].Value)
                                    {
                                        CurrentNode.Parent.Nodes[i].Cells[nIndex].Value = false;
                                    }
                                    else
                                         if (!m_pcReadWriteCtrl.IsLocalDeviceSetting(this.GetCurrentMode, (string)CurrentNode.Parent.Nodes[i].Cells[1].Value))
                                    {
                                        CurrentNode.Parent.Nodes[i].Cells[nIndex].Value = false;
                                    }
                                }
                            }
                        }
                    }
                }
                // The new state is applied to the clicked row in every case, after any sibling
                // clearing.
                DoChangeCheckState(nIndex, bCheck, CurrentNode);
            }
        }
        /// <summary>
        /// Folder(ノードテイスト)レベルでの主関数 
        /// </summary>
        private void ChangeCheckStateForFolder(int nIndex, AdvancedDataGridView.TreeGridNode CurrentNode)
        {
            IHWInfoProvider cHWInfoProvider;
            new ServiceProvider().ProvideService(out cHWInfoProvider);
            int iRetSupport = cHWInfoProvider.GetSupportInfo(1uL, 26300uL);
            if (null != CurrentNode.Cells[nIndex].Value)
            {
                bool bCheck = !(bool)CurrentNode.Cells[nIndex].Value;
                if (bCheck)
                {
                    bool bSelect = false;
                    // Checking a folder starts by applying the unchecked state to it. The next
                    // line then sets only the folder's own cell to true before its children are
                    // chosen.
                    DoChangeCheckState(nIndex, !bCheck, CurrentNode);
                    CurrentNode.Cells[nIndex].Value = bCheck;
                    // Same column choice as for single files, except that MemCardWrite always uses
                    // column 10 here, without the support condition.
                    int iIndex = 9;
                    if (tabMode.Read == this.TabMode ||
                        tabMode.MemCardWrite == this.TabMode ||
                        //---safely
                        ((tabMode.Verify == this.TabMode) && (11 <= CurrentNode.Cells.Count))
                        //---safely (end)
                        )
                    {
                        iIndex = 10;
                    }

                    // Children are checked only for column 2, or for column 3 when the support
                    // result is 1. For other columns only the folder cell itself ends up checked.
                    if (2 == nIndex ||                // 読込み/書込み(転送対象)
                        (nIndex == 3 && 1 == iRetSupport)    // 全消去(消去対象)
                        )
                    {
                        // On Verify tabs with 11 or more cells, the child loop is skipped and only
                        // the first child can be checked below.
                        if ((tabMode.Verify != this.TabMode) ||
                        (11 > CurrentNode.Cells.Count))
                        {
                            // Children whose flag is true and that are local device settings are
                            // all checked. Of the rest, only the first is checked. For example,
                            // A(true, local), B(false), C(true, not local), D(true, local) gives
                            // A, B and D.
                            for (int i = 0; i < CurrentNode.Nodes.Count; i++)
                            {
                                // Every child must hold a bool in the flag column, because a null
                                // cell would throw when unboxed.
                                if ((bool)CurrentNode.Nodes[i].Cells[iIndex].Value)
                                {
                                    if (!m_pcReadWriteCtrl.IsLocalDeviceSetting(this.GetCurrentMode, (string)CurrentNode.Nodes[i].Cells[1].Value))
                                    {
                                        if (!bSelect)
                                        {
                                            DoChangeCheckState(nIndex, bCheck, CurrentNode.Nodes[i]);
                                            bSelect = true;
                                        }
                                    }
                                    else
                                    {
                                        DoChangeCheckState(nIndex, bCheck, CurrentNode.Nodes[i]);
                                    }
                                }
                                else
                                {
                                    if (!bSelect)
                                    {
                                        DoChangeCheckState(nIndex, bCheck, CurrentNode.Nodes[i]);
                                        bSelect = true;
                                    }
                                }
                            }
                        }
                        // The first child is checked whenever it has a check box, even if the loop
                        // skipped it. The folder must have at least one child.
                        if (null != CurrentNode.Nodes[0].Cells[nIndex].Value)
                        {
                            DoChangeCheckState(nIndex, bCheck, CurrentNode.Nodes[0]);
                        }
                    }
                }
                else
                {
                    // Unchecking a folder applies the cleared state to it directly.
                    DoChangeCheckState(nIndex, bCheck, CurrentNode);
                }
            }
        }

        /// <summary>
        /// Asks m_pcReadWriteCtrl for the call/caller tree of an element and applies the returned
        /// list to the grid. Only the kinds listed below trigger a lookup.
        /// </summary>
        public bool CheckCallCallerTree(int nIndex, UInt64 ElementID, int nKind, bool bCheck, Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopList)
        {
            using (GXTrace<TracePLCDialong>.TraceIO(() =>
                string.Format("CheckCallCallerTree(index:{0},elementid:{1},kind:{2},checked:{3})"
                              , nIndex
                              , ElementID
                              , (TreeItemKind)nKind
                              , bCheck
                              )
                , null))
            {
                if ((int)TreeItemKind.ProgramFolder == nKind ||
                     (int)TreeItemKind.ExtensionParameter == nKind ||
                    (int)TreeItemKind.GlobalLabel == nKind ||
                    (int)TreeItemKind.GlobalLabelAllocation == nKind ||
                    (int)TreeItemKind.Fun == nKind ||
                    (int)TreeItemKind.ClockFileList == nKind ||
                    (int)TreeItemKind.ResourceAllocationInformation == nKind ||
                    (int)TreeItemKind.ConfigurationControlInformation == nKind ||
                    (int)TreeItemKind.BoardResourceAllocationInformation == nKind ||
                    (int)TreeItemKind.LibFb == nKind ||
                    (int)TreeItemKind.SafetyLibraryFunctionBlock == nKind ||
                    (int)TreeItemKind.SafetyGlobalLabel == nKind ||
                    (int)TreeItemKind.SafetyCommonGlobalLabel == nKind ||
                    false)
                {
                    List<string> CallTreeList = new List<string>();
                    bool bCallIgnore = false;                                                   // Call/Caller情報無が存在するフラグ
                    // The spec flag is raised before the lookup and lowered after the list is
                    // written. Both calls bracket the lookup and the grid update.
                    m_pcReadWriteCtrl.CreateCallerCalltreeFileSpecUpFlg(true);
                    // CallTreeList is filled by ref and then handed to
                    // CheckCallCallerTreeDataWrite together with the same LoopList.
                    m_pcReadWriteCtrl.GetCallCallerTree(bCheck, (UInt16)nKind, ElementID, ref CallTreeList, ref bCallIgnore);

                    // The list is traced entry by entry only when tracing is on. Otherwise the
                    // loop is skipped.
                    if (GXTrace<TracePLCDialong>.TraceEnable)
                    {
                        GXTrace<TracePLCDialong>.Trace(string.Format("GetCallCallerTree({0},{1},{2}) の呼び出し", bCheck, (TreeItemKind)nKind, ElementID));
                        for (int i = 0; i < CallTreeList.Count; i++)
                        {
                            GXTrace<TracePLCDialong>.Trace(string.Format("CallTreeList[{0}] {1}", i, CallTreeList[i]));
                        }
                    }
                    CheckCallCallerTreeDataWrite(nIndex, bCheck, CallTreeList, LoopList);
                    m_pcReadWriteCtrl.CreateCallerCalltreeFileSpecUpFlg(false);
                }
                // The result is true for every kind, including those that trigger no lookup.
                return true;                // この処理かかると、ParentcheckBoxが表示されない為。
            }
        }
        #endregion


        #endregion イベントハンドラ
    }   // RWTabPage

}   // Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
