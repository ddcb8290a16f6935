/*
 * Keeps the checkbox columns of a tree grid of project items consistent on the read, write and
 * related tabs of the memory capacity dialog. Most toggles go through DoChangeCheckState, which
 * treats columns 2 and 3 (and sometimes 4) as exclusive, clears them on ancestors when unchecking,
 * and pushes the new value down two levels. ChangeParentCheckBox then rebuilds folder and top
 * cells from their children. The call/caller-tree methods ask m_pcReadWriteCtrl for related names,
 * match them to grid nodes through a name-keyed dictionary, and toggle those not yet in the wanted
 * state. Button handlers pick the target column through ParentDialog.ChoiceDrive when m_bArea and
 * m_bReady are set, and the select and clear handlers mark the project's online-operation settings
 * unsaved.
 */
using AdvancedDataGridView;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using MemoryOperation.Impl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// 読み出し/書き込みの各タブのページ.
    /// </summary>
    public partial class RWTabPage : UserControl
    {
        #region イベント

        #region 移動指定のフォルダにファイルがあればチェック状態を変更
        /// <summary>
        /// 移動指定のフォルダにファイルがあればチェック状態を変更
        /// </summary>
        ///
        /// <param name="nIndex">カラム番号</param>
        /// <param name="bCheck">チェック状態</param>
        /// <param name="CurrentNode">ノード</param>
        /// <param name="iRetSupport">リターンサポートありフラグ</param>
        /// <param name="objFolderNode">フォルダノード</param>
        /// <param name="objFileNode">ノード</param>
        private void GearingCheckFixedForPRGFolder(int nIndex, bool bCheck, TreeGridNode CurrentNode, int iRetSupport, TreeGridNode objFolderNode, TreeGridNode objFileNode)
        {
            // プログラムフォルダ
            TreeItemKind enum_FileChildKind = (TreeItemKind)objFileNode.ImageIndex;
            // ImageIndex doubles as the item kind: the file node's index is cast to TreeItemKind
            // above, while the current node's raw index picks one of the three blocks below. The
            // blocks test different values (27 or 4, 5, 28), so at most one of them runs.
            int nCurrentImageIndex = CurrentNode.ImageIndex;
            // Here the folder cell takes bCheck and the file cell follows it, with columns 2 and 3
            // kept exclusive by ReverceCheckOff.
            if (27 == nCurrentImageIndex ||
                4 == nCurrentImageIndex)
            {
                // 安全プログラム本体はプログラムフォルダにいない
                if (48 == objFileNode.ImageIndex)
                {
                    // A file with image index 48 leaves both folder and file untouched. Returning
                    // here skips nothing else, because the later blocks need index 5 or 28.
                    return;
                }
                // フォルダーの移動をオンへ
                objFolderNode.Cells[nIndex].Value = bCheck;
                // フォルダーの移動相対を解除。
                ReverceCheckOff(nIndex, objFolderNode, false);

                // プログラム
                if (objFileNode.Cells[nIndex].Value != null)
                {
                    // Only a file with a box in this column (a non-null cell) is changed; a null
                    // cell means no box, and the file is left alone.
                    objFileNode.Cells[nIndex].Value = bCheck;

                    // チェック状態をreverse
                    if (TreeItemKind.Program == enum_FileChildKind)
                    {
                        // For Program kind the cell is set to the opposite value before the node
                        // is handed to ChangeCheckStateCPU_Child. The final value is whatever that
                        // call and ReverceCheckOff leave.
                        objFileNode.Cells[nIndex].Value = !bCheck;
                        ChangeCheckStateCPU_Child(nIndex, objFileNode, false);
                        // Passing true makes ReverceCheckOff also pass the opposite column through
                        // ChangeCheckStateCPU_Child if it had to clear it.
                        ReverceCheckOff(nIndex, objFileNode, true);
                    }
                    else
                    {
                        // Other kinds only have the opposite column cleared, with no further
                        // cascade.
                        ReverceCheckOff(nIndex, objFileNode, false);
                    }
                }
            }

            // ローカルラベル
            if (5 == nCurrentImageIndex &&
                TreeItemKind.LocalLabelInit == enum_FileChildKind)
            {
                // 紐付けタブ（0:NickName）
                if ((string)objFileNode.Cells[1].Value == (string)CurrentNode.Cells[1].Value)
                {
                    // Reached only when column 1 of the file and of the current node hold the same
                    // string; the string casts throw if either cell holds another type. The file
                    // also needs a box in this column.
                    if (objFileNode.Cells[nIndex].Value != null)
                    {
                        // フォルダーの移動をオンへ
                        objFileNode.Cells[nIndex].Value = bCheck;
                        // Passing false means that clearing the opposite column does not cascade.
                        ReverceCheckOff(nIndex, objFileNode, false);
                    }
                }
            }

            // システムパラメータ
            if (28 == nCurrentImageIndex &&
                TreeItemKind.Program == enum_FileChildKind)
            {
                // 紐付けタブ（0:NickName）
                if ((string)objFileNode.Cells[1].Value == (string)CurrentNode.Cells[1].Value)
                {
                    // This block does not write bCheck directly. The file node goes to
                    // ChangeCheckStateCPU_Child in its current state, and then its opposite column
                    // is cleared with a cascade.
                    if (objFileNode.Cells[nIndex].Value != null)
                    {
                        ChangeCheckStateCPU_Child(nIndex, objFileNode, false);
                        ReverceCheckOff(nIndex, objFileNode, true);
                    }
                }
            }
        }
        #endregion

        #region 移動指定のフォルダから移動した際、被った移動状態のファイルを解除する
        /// <summary>
        /// 移動指定のフォルダから移動した際、被った移動状態のファイルを解除する
        /// </summary>
        /// <param name="nIndex">カラム番号</param>
        /// <param name="CurrentNode">ノード</param>
        /// <param name="bCallTreeTarget">ToTreeでの呼び出しチェックフラグ</param>
        private void ReverceCheckOff(int nIndex, TreeGridNode CurrentNode, bool bCallTreeTarget)
        {
            // 2列目のときは3列目を対象にする
            int iIndexNo = 2;
            // Columns 2 and 3 are kept exclusive: a change in column 2 clears column 3, and a
            // change in any other column clears column 2. Example: nIndex 3 or 4 gives iIndexNo 2.
            if (2 == nIndex)
            {
                iIndexNo = 3;
            }

            // チェック状態reverse
            if (null != CurrentNode.Cells[iIndexNo].Value && (bool)CurrentNode.Cells[iIndexNo].Value)
            {
                // Only a cell that is non-null and true is cleared. For an unchecked or box-less
                // cell, nothing changes and no cascade runs.
                CurrentNode.Cells[iIndexNo].Value = false;
                // 呼び出し相手ツリーの場合
                if (bCallTreeTarget)
                {
                    // 相手ツリーチェック
                    ChangeCheckStateCPU_Child(iIndexNo, CurrentNode, false);
                }
            }
        }
        #endregion

        #region 親チェックボックスの変更（未チェック時は親チェックも外す）
        /// <summary>
        /// 親チェックボックスの変更（未チェック時は親チェックも外す）
        /// 処理最適化のためメソッド分割
        /// </summary>
        /// <param name="iIndex">カラムインデックス</param>
        protected virtual void ChangeParentCheckBox(int iIndex)
        {
            // GridDataにAddしたTreeGridNodeが親なので
            foreach (TreeGridNode parentNode in this.GridData.Nodes)
            {
                // 親を全てチェックONにする
                bool bCheckFlg = false;

                // フォルダの設定　フォルダ内の全てのファイルがチェックONならフォルダもチェックONにする
                foreach (TreeGridNode folderNode in parentNode.Nodes)
                {
                    // フォルダを全てチェックONにする
                    bool bCheckFolderFlg = false;
                    
                    // Each folder is rebuilt from its files before the top node is rebuilt from
                    // its folders, so the folder values written here feed the top-node pass below.
                    foreach (TreeGridNode fileNode in folderNode.Nodes)
                    {
                        // 単体ファイルチェックboxがあるものが対象
                        if (fileNode.Cells[iIndex].Value != null)
                        {
                            // サブファイルが1つでも全体チェックがオフならフォルダもオフ
                            if ((bool)fileNode.Cells[iIndex].Value)
                            {
                                // The folder flag ends true only if at least one file has a box
                                // and every box seen is checked; files with a null cell are
                                // skipped. Example: true, null, true gives true; true, false gives
                                // false; all null gives false.
                                bCheckFolderFlg = true;
                            }
                            else
                            {
                                bCheckFolderFlg = false;
                                // The first unchecked box settles the folder as false, so the rest
                                // are not inspected.
                                break;
                            }
                        }
                    }

                    if (folderNode.Cells[iIndex].Value != null)
                    {
                        // A folder without a box in this column keeps null, and the computed flag
                        // is dropped.
                        folderNode.Cells[iIndex].Value = bCheckFolderFlg;
                    }
                }

                // フォルダ内のすべての子がチェックONなら親をONにする
                foreach (TreeGridNode folderNode in parentNode.Nodes)
                {
                    // フォルダの所にチェックボックスがない場合は子レコードをチェック対象
                    if (folderNode.Cells[iIndex].Value != null)
                    {
                        // The same rule applies one level up: the top node is true only if at
                        // least one folder has a box and all such boxes are checked.
                        if ((bool)folderNode.Cells[iIndex].Value)
                        {
                            bCheckFlg = true;
                        }
                        else
                        {
                            bCheckFlg = false;
                            break;
                        }
                    }
                }

                if (parentNode.Cells[iIndex].Value != null)
                {
                    // A top node without a box in this column stays null.
                    parentNode.Cells[iIndex].Value = bCheckFlg;
                }
            }
        }
        #endregion

        #region お気に入り設定ボタンのへんこ
        /// <summary>
        /// イベントハンドラ for btn_Favorite.Click.
        /// </summary>
        protected virtual void btn_Favorite_Click(object sender, EventArgs e)
        {
            // The fifteen slots are handed by ref to GetFavoriteItemModel. If the array comes back
            // null, the handler stops before any grid change.
            CheckBox[] arrFavoriteCheckBox = new CheckBox[15];
            this.m_pcReadWriteCtrl.GetFavoriteItemModel(ref arrFavoriteCheckBox);

            if (arrFavoriteCheckBox == null)
            {
                return;
            }

            DialogResult retResult = DialogResult.OK;
            // Picks the target column. Without both m_bArea and m_bReady, no dialog is shown and
            // column 2 comes back with OK.
            int iDriveIndex = GetTargetDriveIndex("", out retResult);
            // キャンセルが押されたらこの処理行わない
            if (DialogResult.Cancel == retResult)
            {
                return;
            }

            // Each favorite pass starts from a blank column: the column held by
            // ParentDialog.ChoiceDrive.m_nDrive is cleared over the whole tree from the root
            // before favorites are re-checked.
            DoChangeCheckState(ParentDialog.ChoiceDrive.m_nDrive, false, GridData.Nodes[0]);

            // アイテムがお気に入りならチェックを入れる
            for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
            {
                // Count() on the array equals its length, so every slot is tested against each
                // top-level item. A null slot would throw when Checked is read.
                for (int j = 0; j < arrFavoriteCheckBox.Count(); j++)
                {
                    // A slot matches an item when it is ticked and ConvertTreeIndex of the slot
                    // position equals the item's ImageIndex.
                    if (arrFavoriteCheckBox[j].Checked &&
                        (int)m_pcReadWriteCtrl.ConvertTreeIndex(j) == this.GridData.Nodes[0].Nodes[i].ImageIndex)
                    {
                        if (arrFavoriteCheckBox[j].Checked)
                        {
                            // Only an item with a box in the chosen column that is still unchecked
                            // is toggled. An item matched by two slots is therefore switched on
                            // once and not flipped back.
                            if (null != this.GridData.Nodes[0].Nodes[i].Cells[iDriveIndex].Value && !(bool)this.GridData.Nodes[0].Nodes[i].Cells[iDriveIndex].Value)
                            {
                                // ChangeCheckStateCPU toggles the item and FixedConditionCheck
                                // applies the follow-up rules. Then the summary cells for columns
                                // 2 and 3 are recomputed after each item.
                                ChangeCheckStateCPU(iDriveIndex, this.GridData.Nodes[0].Nodes[i]);
                                // チェック時のファイルチェック制御
                                FixedConditionCheck(iDriveIndex, this.GridData.Nodes[0].Nodes[i]);
                                // 親チェックボックスの変更
                                ChangeParentCheckBox(2);
                                ChangeParentCheckBox(3);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region 全選択へんこ
        /// <summary>
        /// イベントハンドラ for btn_AllChoice.Click.
        /// </summary>
        protected virtual void btn_AllChoice_Click(object sender, EventArgs e)
        {
            // Selecting ignores the 2 passed in, because DoAllChoice asks for the column itself.
            this.DoAllChoice(true, 2);
            // The online-operation settings are marked unsaved after every select-all click, even
            // when the column dialog was cancelled.
            UpdateSavedState();
        }

        /// <summary>
        /// 全選択/全解除処理.
        /// </summary>
        protected void DoAllChoice(bool bSelect, int iIndexNo)
        {
            DialogResult ret = DialogResult.OK;
            bool bChecked = false;

            // m_AllChoice stays raised for the bulk change and is lowered again on each of the
            // three return paths.
            ParentDialog.m_AllChoice = true;
            if (bSelect)
            {
                // The column chosen in the dialog replaces iIndexNo; cancelling leaves the grid
                // untouched.
                iIndexNo = GetTargetDriveIndex("", out ret);
                // キャンセルが押されたら処理しない
                if (DialogResult.Cancel == ret)
                {
                    ParentDialog.m_AllChoice = false;
                    return;
                }
                // Clearing the column first means the per-item toggle below turns every item with
                // a box on, instead of flipping a mix of states.
                DoChangeCheckState(iIndexNo, false, GridData.Nodes[0]);
            }
            else
            {
                // When not selecting, the root's current state decides what happens. The cast
                // needs the root to have a box in column iIndexNo.
                bChecked = (bool)GridData.Nodes[0].Cells[iIndexNo].Value;

                // With the root unchecked, this path acts like selecting: it clears the column,
                // toggles each item on and marks the root checked.
                if (bChecked == false)
                {
                    DoChangeCheckState(iIndexNo, bChecked, GridData.Nodes[0]);
                }
                else
                {
                    // With the root checked, the column held by ChoiceDrive.m_nDrive is cleared
                    // instead and the method stops. DoAllChoice(false, n) therefore works as a
                    // toggle driven by the root's state.
                    DoChangeCheckState(ParentDialog.ChoiceDrive.m_nDrive, false, GridData.Nodes[0]);
                    ParentDialog.m_AllChoice = false;
                    return;
                }
            }

            foreach (TreeGridNode parentNode in GridData.Nodes[0].Nodes)
            {
                // Columns 2 and 3 go through ChangeCheckStateCPU; any other column uses the plain
                // toggle ChangeCheckState.
                if (2 == iIndexNo || 3 == iIndexNo)
                {
                    ChangeCheckStateCPU(iIndexNo, parentNode);
                }
                else
                {
                    ChangeCheckState(iIndexNo, parentNode);
                }
            }

            // bChecked is false on every path that reaches here, so the root ends checked.
            GridData.Nodes[0].Cells[iIndexNo].Value = !bChecked;
            ParentDialog.m_AllChoice = false;
        }
        #endregion

        #region 全解除へんこ
        /// <summary>
        /// イベントハンドラ for btn_AllDelete.Click.
        /// </summary>
        protected virtual void btn_AllDelete_Click(object sender, EventArgs e)
        {
            // このタブの全解除チェックフラグを解除にする
            DoChangeCheckState(ParentDialog.ChoiceDrive.m_nDrive, false, GridData.Nodes[0]);
            // The cleared selection is recorded as an unsaved change in the project's
            // online-operation info.
            UpdateSavedState();
        }
        #endregion

        #region オンライン操作対象選択の未保存マークを付加
        /// <summary>
        /// オンライン操作対象選択の未保存マークを付加する.
        /// 操作対象選択結果が変更されているので。
        /// </summary>
        protected void UpdateSavedState()
        {
            // The provider is disposed when the block ends. Each lookup step stops quietly on
            // null, so a project without the online-operation info element is left unmarked.
            using (EntityProvider entityRepository = new EntityProvider())
            {
                IRoot pcProjcetRoot = null;
                IElement pcProjectInfoElement = null;
                IOnlineOperationDlgInfo pcOpeDlgInfo = null;
                // The unsaved flag lives on the first descendant of the Project root that has the
                // online-operation dialog info type.
                pcProjcetRoot = entityRepository.FindRoot("Project");
                if (pcProjcetRoot != null)
                {
                    pcProjectInfoElement =
                        ((IElement)pcProjcetRoot).FindFirstDescendant(
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo);
                }
                if (pcProjectInfoElement != null)
                {
                    pcOpeDlgInfo = pcProjectInfoElement as IOnlineOperationDlgInfo;
                }
                if (pcOpeDlgInfo != null)
                {
                    // The flag is only ever raised here; a flag that is already set is left as is.
                    if (!pcOpeDlgInfo.GetUnsavedStateFlag())
                    {
                        pcOpeDlgInfo.SetUnsavedStateFlag(true);
                    }
                }
            }
        }
        #endregion
        #endregion

        #region 操作

        /// <summary>
        /// イベントハンドラ for btn_TreeOpen.Click..
        /// </summary>
        protected virtual void btn_TreeOpen_Click(object sender, EventArgs e)
        {
            this.ChangeTreeState();
        }


        /// <summary>
        /// 実行ボタンが押されたときの動作.
        /// 継承先で実装する.
        /// </summary>
        /// <returns>エラーコード(0は成功出力メセージはToolStripから)</returns>
        public virtual uint doButtonMain()
        {
            // Derived tabs override this. The base does no work and returns 0, the success code.
            return 0;
        }

        #region チェック状態を変更
        /// <summary>
        /// チェック状態を変更
        /// </summary>
        /// <param name="nIndex">カラムインデックス</param>
        /// <param name="CurrentNode">ノード</param>
        protected void ChangeCheckState(int nIndex, TreeGridNode CurrentNode)
        {
            // A null cell means the node has no box in this column, and the call does nothing.
            // Otherwise the node and its subtree take the opposite of the current value.
            if (CurrentNode.Cells[nIndex].Value != null)
            {
                bool bCheck = !(bool)CurrentNode.Cells[nIndex].Value;
                DoChangeCheckState(nIndex, bCheck, CurrentNode);
            }
        }
        #endregion

        /// <summary>
        /// チェック状態を変更（対象のツリーノードのみ/パラメータはコンボ選択対象の個別選択のみ対象で使用）
        /// </summary>
        /// <param name="nIndex">カラムインデックス</param>
        /// <param name="CurrentNode">ノード</param>
        protected void ChangeCheckStateForOneFile(int nIndex, TreeGridNode CurrentNode)
        {
            if (CurrentNode.Cells[nIndex].Value != null)
            {
                bool bCheck = !(bool)CurrentNode.Cells[nIndex].Value;

                if (CurrentNode.Parent != null)
                {
                    // Siblings are pruned only when a box is being turned on; turning off goes
                    // straight to DoChangeCheckState.
                    if (bCheck)
                    {
                        // The column holding the item's membership flag is 9 by default and 10 on
                        // the Write and MemCardWrite tabs; the cast to bool throws if that cell is null.
                        int iBelongCountIndex = 9;
                        if (tabMode.Write == TabMode ||
                            tabMode.MemCardWrite == TabMode)
                        {
                            iBelongCountIndex = 10;
                        }

                        // Pruning starts only when this node's own flag is false or it lacks a
                        // local device setting for the current mode. Example: siblings A (flag
                        // false), B (flag true, setting present) and C (flag true, no setting);
                        // checking A clears A and C, keeps B, and then A is checked below.
                        if (!(bool)CurrentNode.Cells[iBelongCountIndex].Value ||
                            !m_pcReadWriteCtrl.IsLocalDeviceSetting(GetCurrentMode, (string)CurrentNode.Cells[1].Value))
                        {
                            for (int i = 0; i < CurrentNode.Parent.Nodes.Count; i++)
                            {
                                if (CurrentNode.Parent.Nodes[i].Cells[nIndex].Value != null)
                                {
                                    // The column iBelongCountIndex is cast to bool, so every
                                    // sibling with a box in nIndex must also hold a bool there.
                                    if (!(bool)CurrentNode.Parent.Nodes[i].Cells[iBelongCountIndex].Value)
                                    {
                                        CurrentNode.Parent.Nodes[i].Cells[nIndex].Value = false;
                                    }
                                    else if (!m_pcReadWriteCtrl.IsLocalDeviceSetting(GetCurrentMode, (string)CurrentNode.Parent.Nodes[i].Cells[1].Value))
                                    {
                                        CurrentNode.Parent.Nodes[i].Cells[nIndex].Value = false;
                                    }
                                }
                            }
                        }
                    }
                }

                // This runs after pruning, so the node's own new value wins even if the loop above
                // cleared it.
                DoChangeCheckState(nIndex, bCheck, CurrentNode);
            }
        }

        #region フォルダー設定の移動、削除チェック
        /// <summary>
        /// フォルダー設定の移動、削除チェック
        /// 移動はフォルダと別にはいけない設定なら、フォルダ設定も行う
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="CurrentNode"></param>
        private void ChangeCheckStateForFolder(int nIndex, TreeGridNode CurrentNode)
        {
            if (CurrentNode.Cells[nIndex].Value != null)
            {
                bool bCheck = !(bool)CurrentNode.Cells[nIndex].Value;

                // チェックがONの時はフォルダのみチェックが付く
                if (bCheck)
                {
                    // Mirrors ChangeCheckStateForOneFile at folder level: alongside the children
                    // that pass the flag and local-setting tests, at most one failing child may be
                    // checked.
                    bool bCheckDelete = false;
                    //フォルダのチェックが付いていなくなったら選択してるファイルは解除する
                    DoChangeCheckState(nIndex, !bCheck, CurrentNode);
                    // The folder subtree is first cleared by passing the opposite value, and then
                    // only the folder cell is set back. The children therefore start unchecked
                    // before the selection below.
                    CurrentNode.Cells[nIndex].Value = bCheck;

                    // Column 9 is used normally and column 10 on the Write and MemCardWrite tabs.
                    // The bool casts below throw if that cell is null.
                    int iBelongCountIndex = 9;
                    // As in the single-file case, MemCardWrite also uses column 10 here.
                    if (tabMode.Write == TabMode ||
                        tabMode.MemCardWrite == TabMode)
                    {
                        iBelongCountIndex = 10;
                    }

                    // 移動チェック
                    if (2 == nIndex)
                    {
                        // Only column 2 selects children; for any other column, only the folder
                        // ends checked.
                        for (int i = 0; i < CurrentNode.Nodes.Count; i++)
                        {
                            // Every child whose flag is true and that has a local device setting
                            // is checked.
                            if ((bool)CurrentNode.Nodes[i].Cells[iBelongCountIndex].Value)
                            {
                                //編集対象ローカルデバイス設定状況確認
                                if (!m_pcReadWriteCtrl.IsLocalDeviceSetting(GetCurrentMode, (string)CurrentNode.Nodes[i].Cells[1].Value))
                                {
                                    // bCheckDelete lets only the first child that fails the flag
                                    // or local-setting test be checked. Example: children (flag
                                    // false), (flag false), (flag true, setting present) give
                                    // first and third checked, second cleared.
                                    if (!bCheckDelete)
                                    {
                                        DoChangeCheckState(nIndex, bCheck, CurrentNode.Nodes[i]);
                                        bCheckDelete = true;
                                    }
                                }
                                else
                                {
                                    DoChangeCheckState(nIndex, bCheck, CurrentNode.Nodes[i]);
                                }
                            }
                            else if (!bCheckDelete)
                            {
                                DoChangeCheckState(nIndex, bCheck, CurrentNode.Nodes[i]);
                                bCheckDelete = true;
                            }
                        }
                        // After the loop, the first child is also checked if it has a box in this
                        // column. Nodes[0] is indexed, so the folder needs at least one child.
                        if (null != CurrentNode.Nodes[0].Cells[nIndex].Value)
                        {
                            DoChangeCheckState(nIndex, bCheck, CurrentNode.Nodes[0]);
                            return;
                        }
                    }
                }
                else
                {
                    // フォルダチェックOFFの場合条件に関係なすべて解除する

                    DoChangeCheckState(nIndex, bCheck, CurrentNode);
                }
            }
        }
        #endregion チェック状態を変更

        /// <summary>
        /// 呼出し・呼出し元ツリーをたどってチェック状態を変更する（書込み用）
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="ElementID"></param>
        /// <param name="nKind"></param>
        /// <param name="bCheck"></param>
        /// <returns></returns>
        public bool CheckCallCallerTree(int nIndex, ulong ElementID, int nKind, bool bCheck)
        {
            // プログラム・FB/FUN・デバイスコメント・ローカルデバイスコメント・ST・引数メモリ等の場合は再帰呼び出し
            if (5 == nKind || 16 == nKind || 36 == nKind || 13 == nKind || 9 == nKind || 7 == nKind ||
                48 == nKind || 49 == nKind || 50 == nKind || 43 == nKind || 46 == nKind || 41 == nKind ||
                39 == nKind)
            {
                // Reached only for the thirteen kind numbers listed above. Any other kind falls
                // through to return true with no grid change.
                List<String> CallCallerTreeList = new List<string>();
                List<String> AddCallTreeList = new List<string>();
                bool bRet = false;

                // 呼出し呼出し元ツリー抽出の親FB/FUNの参照先計算を再帰対象に含める
                m_pcReadWriteCtrl.CreateCallerCalltreeFileSpecUpFlg(true);

                // GetCallCallerTree fills CallCallerTreeList by ref for this element ID and kind,
                // while the controller flag set just before is active. The flag is reset after the
                // loop.
                m_pcReadWriteCtrl.GetCallCallerTree(bCheck, (ushort)nKind, ElementID, ref CallCallerTreeList);

                // Each pass hands the names collected in the previous pass to the next one through
                // a fresh tempList. The loop stops when the helper returns false.
                bRet = CheckCallCallerTreeDataWrite(nIndex, bCheck, CallCallerTreeList, ref AddCallTreeList);
                while (bRet)
                {
                    List<string> tempList = new List<string>();
                    bRet = CheckCallCallerTreeDataWrite(nIndex, bCheck, AddCallTreeList, ref tempList);
                    if (bRet)
                    {
                        // The contents are copied, not the reference, so AddCallTreeList stays the
                        // input list for the next pass.
                        AddCallTreeList.Clear();
                        foreach (string str in tempList)
                        {
                            AddCallTreeList.Add(str);
                        }
                        tempList.Clear();
                    }
                    else
                    {
                        break;
                    }
                }

                // 呼出し呼出し元ツリー抽出の親FB/FUNの参照先計算を再帰対象から外す
                m_pcReadWriteCtrl.CreateCallerCalltreeFileSpecUpFlg(false);
            }
            // Returns true in every case, including kinds outside the list.
            return true;
        }

        /// <summary>
        /// 呼び出し呼び出した元をタブ表示
        /// </summary>
        ///
        /// <param name="nIndex">カラムインデックス</param>
        /// <param name="szFileName">ノード名</param>
        private void CheckCallCallerTreeRead(int nIndex, string szFileName, int nKind, bool bCheck)
        {
            // プログラム・FB/FUN・デバイスコメント・ローカルデバイスコメント・ST・引数メモリ等の場合は再帰呼び出し
            if (5 == nKind || 16 == nKind || 36 == nKind || 13 == nKind || 9 == nKind || 7 == nKind ||
                48 == nKind || 49 == nKind || 50 == nKind || 43 == nKind || 46 == nKind || 41 == nKind ||
                39 == nKind)
            {

                List<String> CallCallerTreeList = new List<string>();
                List<String> AddCallTreeList = new List<string>();
                bool bRet = false;

                // The read variant looks the tree up by file name instead of element ID, and it
                // does not change the controller flag.
                m_pcReadWriteCtrl.GetCallCallerTreeRead(szFileName, nKind, ref CallCallerTreeList, false);

                // Uses the same pass-by-pass loop as the write version.
                bRet = CheckCallCallerTreeDataRead(nIndex, bCheck, CallCallerTreeList, ref AddCallTreeList);
                while (bRet)
                {
                    List<string> tempList = new List<string>();
                    bRet = CheckCallCallerTreeDataRead(nIndex, bCheck, AddCallTreeList, ref tempList);
                    if (bRet)
                    {
                        AddCallTreeList.Clear();
                        foreach (string str in tempList)
                        {
                            AddCallTreeList.Add(str);
                        }
                        tempList.Clear();
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// グローバルデバイス・メモリ、グローバルデバイスコメント・ローカルデバイスコメント・メモリ・FB / FUN等をExEのツリーから除外した場合にチェック済み時の不整合を防止するために、
        /// 配下ファイルのチェックを外す
        /// </summary>
        /// <param name="CurrentNode"></param>
        public void ChangeCheckDevMemGlobal(TreeGridNode CurrentNode)
        {
            // Scans the children in order for one that is checked in column 2 and whose column 10
            // flag is false or that lacks a local device setting. Only the first such child is
            // handled.
            for (int i = 0; i < CurrentNode.Nodes.Count; i++)
            {
                // チェック済み
                if (CurrentNode.Nodes[i].Cells[2].Value != null && (bool)CurrentNode.Nodes[i].Cells[2].Value)
                {
                    // 解除
                    //編集対象ローカルデバイス設定状況確認、外したファイルのみを判定
                    if (!(bool)CurrentNode.Nodes[i].Cells[10].Value || !m_pcReadWriteCtrl.IsLocalDeviceSetting(GetCurrentMode, (string)CurrentNode.Nodes[i].Cells[1].Value))
                    {
                        // Clearing the cell and then calling ChangeCheckStateForOneFile toggles it
                        // back on, and that call unchecks the siblings that fail its test.
                        // Example: checked children A and C both fail; A stays checked and C is
                        // cleared.
                        CurrentNode.Nodes[i].Cells[2].Value = false;
                        ChangeCheckStateForOneFile(2, CurrentNode.Nodes[i]);
                        // 1ファイルでもあれば抜ける
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 再帰チェック用（書込み用）
        /// </summary>
        /// <param name="nIndex">カラムインデックス</param>
        /// <param name="bCheck">チェック対象</param>
        /// <param name="listszDataName">呼出し元・呼出しリスト</param>
        /// <param name="listAddDataName">再帰で使用する追加リスト</param>
        /// <returns></returns>
        protected virtual bool CheckCallCallerTreeDataWrite(int nIndex, bool bCheck, List<string> listszDataName, ref List<string> listAddDataName)
        {
            // Derived tabs can override this; the base delegates to the shared write helper.
            return CheckCallCallerTreeDataWriteSub(nIndex, bCheck, listszDataName, ref listAddDataName);
        }

        /// <summary>
        /// 呼出し元・呼出しリストのノードのチェック状態を変更する（書込み用共通処理）
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="bCheck"></param>
        /// <param name="listszDataName"></param>
        /// <param name="listAddDataName"></param>
        /// <returns></returns>
        protected bool CheckCallCallerTreeDataWriteSub(int nIndex, bool bCheck, List<string> listszDataName, ref List<string> listAddDataName)
        {
            bool bRet = false;

            // Keys come from second-level nodes: program files get name + ".PRG" (".SPG" for
            // SafetyProgram), FB/FUN files get name + ".PFB" (".SPB" for safety FB or FUN), and
            // label and parameter items get fixed keys. Example: MAIN in the program folder maps
            // to MAIN.PRG.
            Dictionary<string, TreeGridNode> dicTreeNode = new Dictionary<string, TreeGridNode>();

            // 1度全てのツリーノードをDictionaryに入れる
            foreach (TreeGridNode parentNode in GridData.Nodes[0].Nodes)
            {
                foreach (TreeGridNode fileNode in parentNode.Nodes)
                {
                    TreeItemKind parentKind = (TreeItemKind)parentNode.ImageIndex;
                    TreeItemKind fileNodeKind = (TreeItemKind)fileNode.ImageIndex;

                    string szFileName = "";
                    if (TreeItemKind.ProgramFolder == parentKind)
                    {
                        // Cells[1] must be non-null here, because calling ToString on null throws.
                        szFileName = fileNode.Cells[1].Value.ToString() + ".PRG";
                        if (TreeItemKind.SafetyProgram == fileNodeKind)
                        {
                            szFileName = fileNode.Cells[1].Value.ToString() + ".SPG";
                        }
                    }
                    else if (TreeItemKind.FBFUNFolder == parentKind)
                    {
                        szFileName = fileNode.Cells[1].Value.ToString() + ".PFB";
                        if (TreeItemKind.SafetyFbFile == fileNodeKind || TreeItemKind.SafetyFunFile == fileNodeKind)
                        {
                            szFileName = fileNode.Cells[1].Value.ToString() + ".SPB";
                        }
                    }
                    else if (TreeItemKind.GlobalLabelFolder == parentKind && TreeItemKind.GlobalLabel == fileNodeKind)
                    {
                        szFileName = "GlobalLabelFolder";
                    }
                    else if (TreeItemKind.GlobalLabelFolder == parentKind && TreeItemKind.SafetyGlobalLabel == fileNodeKind)
                    {
                        szFileName = "SafetyGlobalLabelFolder";
                    }
                    else if (TreeItemKind.GlobalLabelFolder == parentKind && TreeItemKind.SafetyCommonGlobalLabel == fileNodeKind)
                    {
                        szFileName = "SafetyCommonGlobalLabelFolder";
                    }
                    else if (TreeItemKind.ParamFolder == parentKind && TreeItemKind.UnitParameter == fileNodeKind)
                    {
                        szFileName = "UnitParameter";
                    }
                    else if (TreeItemKind.ParamFolder == parentKind && TreeItemKind.SystemParameter == fileNodeKind)
                    {
                        szFileName = "SystemParameter";
                    }
                    else if (TreeItemKind.ParamFolder == parentKind && TreeItemKind.SafetySystemParameter == fileNodeKind)
                    {
                        // SystemParameter and SafetySystemParameter share this key. If the grid
                        // holds both, or any key repeats, Dictionary.Add throws ArgumentException.
                        szFileName = "SystemParameter";
                    }
                    else
                    {
                        // なにもしない
                        continue;
                    }

                    // Unlike in the read helper, nodes enter the dictionary whether or not they
                    // have a box in column nIndex; the box test comes later.
                    dicTreeNode.Add(szFileName, fileNode);
                }
            }

            // Node取得して処理していく
            foreach (string szDataName in listszDataName)
            {
                // The first entry is passed on in listAddDataName and is not toggled. Matching is
                // by string value, so a later repeat of that name is treated the same way. An
                // empty list skips the loop, so index 0 is never read.
                if (szDataName == listszDataName[0])
                {
                    // 先頭は追加分
                    listAddDataName.Add(szDataName);
                    continue;
                }

                // プロジェクト・最上位はスルー
                if ("Project" == szDataName)
                {
                    // The Project entry has no grid node and is skipped.
                    continue;
                }

                TreeGridNode currentNode;
                // Names with no matching node are ignored.
                if (dicTreeNode.TryGetValue(szDataName, out currentNode))
                {
                    int nValue;
                    if (currentNode.Cells[nIndex].Value == null)
                    {
                        nValue = 0;
                    }
                    else
                    {
                        nValue = 1;
                    }
                    // Only a node that has a box whose value differs from bCheck is toggled, so
                    // the toggle moves it toward bCheck. A node already in that state is not
                    // flipped back.
                    if (nValue != 0 && (bCheck != (bool)currentNode.Cells[nIndex].Value))
                    {
                        // チェックを入れて、再帰呼び出し
                        ChangeCheckState(nIndex, currentNode); // ChangeCheckStateに変更。ToTreeもチェックをいれられるように
                        List<string> listSubCallTree = new List<string>();
                        ulong ulElementId = 0;
                        // Column 9 is read as a decimal element ID string; a failed parse leaves
                        // 0.
                        ulong.TryParse((string)currentNode.Cells[9].Value, out ulElementId);
                        m_pcReadWriteCtrl.GetCallCallerTree(bCheck, (ushort)currentNode.ImageIndex, ulElementId, ref listSubCallTree);
                        // FixedConditionCheck runs once for each toggled node, after that node's
                        // own change.
                        FixedConditionCheck(nIndex, currentNode);
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Returns the grid column to act on. When m_bArea and m_bReady are both set, ChoiceDrive
        /// is initialised with szDataName and shown modally, and its m_nDrive is returned whatever
        /// the result. Callers must therefore test result for Cancel.
        /// </summary>
        protected virtual int GetTargetDriveIndex(string szDataName, out DialogResult result)
        {
            int nRet = 0;

            if (m_bArea && m_bReady)
            {
                ParentDialog.ChoiceDrive.Initialize(m_pcReadWriteCtrl, szDataName);
                result = ParentDialog.ChoiceDrive.ShowDialog();
                nRet = ParentDialog.ChoiceDrive.m_nDrive;
            }
            else
            {
                // エリアなしは2列目固定
                nRet = 2;
                // Column 2 with OK is the fixed answer when the area dialog is not used.
                result = DialogResult.OK;
            }
            return nRet;
        }

        #region チェック状態を変更
        /// <summary>
        /// チェック状態を変更
        /// </summary>
        /// <param name="nIndex">カラムインデックス</param>
        /// <param name="bCheck">状態</param>
        /// <param name="CurrentNode">ノード</param>
        private void DoChangeCheckState(int nIndex, bool bCheck, TreeGridNode CurrentNode)
        {
            // Order matters: columns 2 and 3 of the node are cleared before its own column is
            // written, so the own write survives when nIndex is 2 or 3.
            TreeGridNode Node = (TreeGridNode)CurrentNode;
            bool bCheckFlag = false;

            // Lambda式（どうしても共通化したかった。。。）
            Func<TreeGridNode, int, bool, bool> DataSet = new Func<TreeGridNode, int, bool, bool>(
                (
                    TreeGridNode aNode,
                    int aCol,
                    bool aSW
                ) =>
                {
                    // Writes only cells that already hold a value; a null cell means no box and is
                    // skipped. The return value tells the caller whether a box was written, which
                    // gates the file-size step.
                    if (aNode.Cells[aCol].Value != null)
                    {
                        aNode.Cells[aCol].Value = (object)aSW;
                        return true;
                    }
                    return false;
                });


            // 書込み・削除・ユーザ書込み・メモリカード書込みの場合はファイルサイズチェックの設定を取得する
            if (tabMode.Write == TabMode ||
                tabMode.Delete == TabMode ||
                tabMode.UserWrite == TabMode ||
                tabMode.MemCardWrite == TabMode)
            {
                // bCheckFlag follows the file-size menu option only on the Write, Delete,
                // UserWrite and MemCardWrite tabs; on other tabs it stays false.
                bCheckFlag = ParentDialog.m_ToolStripMenuItem_FileSize.Checked;
            }

            // チェックを外す場合は親・親の親のカラムを解除
            if (Node.Parent != null && !bCheck)
            {
                // Unchecking a node clears columns 2, 3 and 4 on its parent and grandparent
                // wherever they have boxes. Their all-checked state no longer holds.
                DataSet(Node.Parent, 2, false);
                DataSet(Node.Parent, 3, false);
                DataSet(Node.Parent, 4, false);
                if (Node.Parent.Parent != null)
                {
                    DataSet(Node.Parent.Parent, 2, false);
                    DataSet(Node.Parent.Parent, 3, false);
                    DataSet(Node.Parent.Parent, 4, false);
                }
            }

            // 自身のみ解除
            DataSet(Node, 2, false);
            DataSet(Node, 3, false);

            // For image index 10 or 38, column 4 is cleared too. Other nodes keep column 4 unless
            // it is nIndex.
            if (10 == Node.ImageIndex ||
                38 == Node.ImageIndex)
            {
                // ラベルフォルダー解除
                DataSet(Node, 4, false);
            }

            // For image index 53 or 62, a failed version check in the controller turns a requested
            // check into false. Columns 2 and 3 are already cleared, so a refused check leaves the
            // node unchecked.
            if (53 == Node.ImageIndex)
            {
                if (bCheck)
                {
                    if (!m_pcReadWriteCtrl.CheckSimpleMotionVersion(true))
                    {
                        bCheck = false;
                    }
                }
            }
            else if (62 == Node.ImageIndex)
            {
                if (bCheck)
                {
                    if (!m_pcReadWriteCtrl.CheckMotionUnitVersion(true))
                    {
                        bCheck = false;
                    }
                }
            }

            // 自身
            if (DataSet(Node, nIndex, bCheck))
            {
                //ファイルサイズ加算
                if (tabMode.Write == TabMode ||
                    tabMode.MemCardWrite == TabMode)
                {
                    if (bCheck)
                    {
                        if (bCheckFlag)
                        {
                            if (Node.Cells[9].Value != null)
                            {
                                // When checking with the file-size option on, on Write or
                                // MemCardWrite, a node with image index 18 and a value in column 9
                                // gets "-" in column 8.
                                if (18 == Node.ImageIndex)
                                {
                                    Node.Cells[8].Value = "-";
                                }
                                else
                                {
                                    if (16 == Node.ImageIndex)
                                    {
                                        var FunctionDetailInfo = ParentDialog.FBDetail;
                                    }
                                    else
                                    {
                                        var UnitDetailInfo = ParentDialog.ProgramDetail;
                                    }
                                    ulong ulElementId = 0;
                                    ulong.TryParse((string)Node.Cells[9].Value, out ulElementId);
                                }
                            }
                        }
                    }
                }
            }

            // Only the node's children and grandchildren are visited; deeper nodes keep their
            // values.
            for (int i = 0; i < Node.Nodes.Count; i++)
            {
                // 解除
                if (JudgeCheckBoxClear(Node.Nodes[i], nIndex))
                {
                    // JudgeCheckBoxClear decides whether a child's columns 2, 3 and 4 are cleared
                    // before nIndex is written.
                    DataSet(Node.Nodes[i], 2, false);
                    DataSet(Node.Nodes[i], 3, false);
                    DataSet(Node.Nodes[i], 4, false);
                }

                // 自身
                if (DataSet(Node.Nodes[i], nIndex, bCheck))
                {
                    // ファイルサイズ加算
                    if (tabMode.Write == TabMode ||
                        tabMode.MemCardWrite == TabMode)
                    {
                        if (bCheck)
                        {
                            if (bCheckFlag)
                            {
                                if (Node.Nodes[i].Cells[9].Value != null)
                                {
                                    if (16 == Node.Nodes[i].ImageIndex)
                                    {
                                        var FunctionDetailInfo = ParentDialog.FBDetail;
                                    }
                                    else
                                    {
                                        var UnitDetailInfo = ParentDialog.ProgramDetail;
                                    }
                                    ulong ulElementId = 0;
                                    ulong.TryParse((string)Node.Nodes[i].Cells[9].Value, out ulElementId);
                                }
                            }
                        }
                    }
                }

                // 子ツリー
                for (int j = 0; j < Node.Nodes[i].Nodes.Count; j++)
                {
                    // Grandchildren have all three columns cleared, without any test, before
                    // nIndex is written.
                    DataSet(Node.Nodes[i].Nodes[j], 2, false);
                    DataSet(Node.Nodes[i].Nodes[j], 3, false);
                    DataSet(Node.Nodes[i].Nodes[j], 4, false);

                    // 自身
                    if (DataSet(Node.Nodes[i].Nodes[j], nIndex, bCheck))
                    {
                        if (tabMode.Write == TabMode ||
                            tabMode.MemCardWrite == TabMode)
                        {
                            // ファイルサイズ加算
                            if (bCheck)
                            {
                                if (bCheckFlag)
                                {
                                    if (Node.Nodes[i].Nodes[j].Cells[9].Value != null)
                                    {
                                        if (16 == Node.Nodes[i].Nodes[j].ImageIndex)
                                        {
                                            var FunctionDetailInfo = ParentDialog.FBDetail;
                                        }
                                        else
                                        {
                                            var UnitDetailInfo = ParentDialog.ProgramDetail;
                                        }
                                        ulong ulElementId = 0;
                                        ulong.TryParse((string)Node.Nodes[i].Nodes[j].Cells[9].Value, out ulElementId);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // 子ノードがない場合は自身に設定する
            if (Node.Nodes.Count == 0)
            {
                // A leaf node gets bCheck written even if its cell was null, unlike the DataSet
                // writes above.
                Node.Cells[nIndex].Value = bCheck;
            }
        }
        #endregion

        /// <summary>
        /// 再帰チェック用（読出し用）
        /// </summary>
        /// <param name="nIndex">カラムインデックス</param>
        /// <param name="bCheck">チェック対象</param>
        /// <param name="CallTreeList">呼出し元・呼出しリスト</param>
        /// <param name="AddCallTreeList">再帰で使用する追加リスト</param>
        protected virtual bool CheckCallCallerTreeDataRead(int nIndex, bool bCheck, List<string> CallTreeList, ref List<string> AddCallTreeList)
        {
            // Derived tabs can override this; the base delegates to the shared read helper.
            return CheckCallCallerTreeDataReadSub(nIndex, bCheck, CallTreeList, ref AddCallTreeList);
        }

        /// <summary>
        /// 呼び出し呼び出した元の再帰共通処理
        /// </summary>
        /// <param name="nIndex">カラムインデックス</param>
        /// <param name="bCheck">チェック対象</param>
        /// <param name="CallTreeList">呼出し元・呼出しリスト</param>
        /// <param name="AddCallTreeList">再帰で使用する追加リスト</param>
        protected bool CheckCallCallerTreeDataReadSub(int nIndex, bool bCheck, List<string> CallTreeList, ref List<string> AddCallTreeList)
        {
            bool bRet = false;

            // 一度ツリーノードをDictionaryに入れる
            Dictionary<string, TreeGridNode> dicTreeNode = new Dictionary<string, TreeGridNode>();

            foreach (TreeGridNode parentNode in GridData.Nodes[0].Nodes)
            {
                foreach (TreeGridNode fileNode in parentNode.Nodes)
                {
                    TreeItemKind parentKind = (TreeItemKind)parentNode.ImageIndex;
                    TreeItemKind fileNodeKind = (TreeItemKind)fileNode.ImageIndex;

                    // Only nodes with a box in column nIndex are indexed, so the loop below
                    // ignores the names of box-less nodes.
                    if (fileNode.Cells[nIndex].Value != null)
                    {
                        string szFileName = "";
                        if (TreeItemKind.ProgramFolder == parentKind)
                        {
                            szFileName = fileNode.Cells[1].Value.ToString() + ".PRG";
                            if (TreeItemKind.SafetyProgram == fileNodeKind)
                            {
                                szFileName = fileNode.Cells[1].Value.ToString() + ".SPG";
                            }
                        }
                        else if (TreeItemKind.FBFUNFolder == parentKind)
                        {
                            szFileName = fileNode.Cells[1].Value.ToString() + ".PFB";
                            if (TreeItemKind.SafetyFbFile == fileNodeKind || TreeItemKind.SafetyFunFile == fileNodeKind)
                            {
                                szFileName = fileNode.Cells[1].Value.ToString() + ".SPB";
                            }
                        }
                        else if (TreeItemKind.GlobalLabelFolder == parentKind && TreeItemKind.GlobalLabel == fileNodeKind)
                        {
                            szFileName = "GlobalLabelFolder";
                        }
                        else if (TreeItemKind.GlobalLabelFolder == parentKind && TreeItemKind.SafetyGlobalLabel == fileNodeKind)
                        {
                            szFileName = "SafetyGlobalLabelFolder";
                        }
                        else if (TreeItemKind.GlobalLabelFolder == parentKind && TreeItemKind.SafetyCommonGlobalLabel == fileNodeKind)
                        {
                            szFileName = "SafetyCommonGlobalLabelFolder";
                        }
                        else if (TreeItemKind.ParamFolder == parentKind && TreeItemKind.UnitParameter == fileNodeKind)
                        {
                            szFileName = "UnitParameter";
                        }
                        else if (TreeItemKind.ParamFolder == parentKind && TreeItemKind.SystemParameter == fileNodeKind)
                        {
                            szFileName = "SystemParameter";
                        }
                        else if (TreeItemKind.ParamFolder == parentKind && TreeItemKind.SafetySystemParameter == fileNodeKind)
                        {
                            szFileName = "SystemParameter";
                        }
                        else
                        {
                            // なにもしない
                            continue;
                        }

                        // Uses the same key rules as the write helper, and the same
                        // ArgumentException when a key repeats.
                        dicTreeNode.Add(szFileName, fileNode);
                    }
                }
            }

            // Node取得して処理していく
            foreach (string szFileName in CallTreeList)
            {
                // As in the write helper, the first entry is forwarded untouched and Project is
                // skipped.
                if (szFileName == CallTreeList[0])
                {
                    // 先頭は追加分
                    AddCallTreeList.Add(szFileName);
                    continue;
                }

                // プロジェクト・最上位はスルー
                if ("Project" == szFileName)
                {
                    continue;
                }

                TreeGridNode currentNode;
                if (dicTreeNode.TryGetValue(szFileName, out currentNode))
                {
                    int nValue;
                    if (currentNode.Cells[nIndex].Value == null)
                    {
                        nValue = 0;
                    }
                    else
                    {
                        nValue = 1;
                    }
                    // A mismatched node is toggled toward bCheck, and FixedConditionCheck follows.
                    if (nValue != 0 && (bCheck != (bool)currentNode.Cells[nIndex].Value))
                    {
                        // チェックを入れて、再帰呼び出し
                        ChangeCheckState(nIndex, currentNode); // ChangeCheckStateに変更。ToTreeもチェックをいれられるように
                        List<string> listSubCallTree = new List<string>();
                        // The follow-up tree is fetched using the matched file name, with the
                        // node's image index as the kind.
                        m_pcReadWriteCtrl.GetCallCallerTreeRead(szFileName, (ushort)currentNode.ImageIndex, ref listSubCallTree, false);
                        FixedConditionCheck(nIndex, currentNode);
                    }
                }
            }

            return bRet;
        }


        /// <summary>
        /// 更新ボタンクリック時にツリーとメモリ使用データを更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Update_Button_Click(object sender, EventArgs e)
        {
            // On the Read, Delete and Verify tabs, the current online selection list goes to
            // SetSelectedList before the tree is rebuilt.
            if (tabMode.Read == this.TabMode ||
                tabMode.Delete == this.TabMode ||
                tabMode.Verify == this.TabMode)
            {
                this.SetSelectedList(m_OnlineSelectTreeList);
            }

            uint uiRetCodeMake = 0;
            // DispTree(true) rebuilds the tree. A nonzero code is shown through
            // ShowNaviErrorMessage against this control's handle, and the memory data is then not
            // refreshed.
            uiRetCodeMake = DispTree(true);
            if (uiRetCodeMake != 0)
            {
                if (tabMode.MemCardRead == TabMode)
                {
                    // ツリー作成に失敗しました。
                    m_pcReadWriteCtrl.ShowNaviErrorMessage(uiRetCodeMake, this.Handle);
                    return;
                }

                m_pcReadWriteCtrl.ShowNaviErrorMessage(uiRetCodeMake, this.Handle);
                return;
            }

            // Memory usage data is refreshed only after a successful rebuild.
            UpdateMemoryData();
        }
        #endregion
    }
}
