/*
 * Turns the rows checked in a file tree grid into PcReadWriteItemData entries for a read, write,
 * verify or delete run, and appends them to a list the caller owns. Each method walks the child
 * nodes of one grid node, picks them by icon index, pairs each with matching entries of the file
 * tree list, and adds an entry when the row's checkboxes and drive numbers fit the current
 * TabMode. CreateFileTreeInfo handles programs and function blocks, works out run steps from
 * defaults and from the run-step records kept on ParentDialog, and is the only method that can
 * fail, by returning false. The parameter methods reorder entries by kind across the whole list,
 * so entries added by earlier calls take part too. Shared state includes TabMode, m_iRWPattern,
 * m_pcReadWriteCtrl and the run-step lists, which are created on first use and then reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;

using AdvancedDataGridView;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// 簡易CPU用ラベルタブ画面の親クラス
    /// </summary>
    public partial class RWTabPage : UserControl
    {        
        /// <summary>
        /// ファイル情報詳細を作成します
        /// </summary>
        /// <param name="aFileTreeList">ファイル情報</param>
        /// <param name="aItem">チェックの状態を変更するアイテム情報</param>
        /// <param name="stPcWriteItemDataList">Writeデータ</param>
        /// <param name="bShowMsg">メッセージを表示するかどうか</param>
        /// <returns>成功すると true.</returns>
        protected virtual bool CreateFileTreeInfo(List<FileTreeItemData> aFileTreeList, TreeGridNode aItem, List<PcReadWriteItemData> stPcWriteItemDataList, bool bVerifySeq = false, bool bShowMsg = true)
        {
            // HW情報の取得
            IHWInfoProvider hwInfoProvider;
            // A new service provider is created on every call. It is used only to read one support
            // value, and nothing else from the hardware information is read in this method.
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoProvider);
            // The support value is read once per call. The value 1 selects the
            // file-size-plus-step-size entry and 2-digit slot names elsewhere. The values 4 and 5
            // force run steps to 0.
            int _supportPxwLabel = hwInfoProvider.GetSupportInfo(1, 26300);
            // Every child node is compared with every file entry. One node can therefore add
            // several items when more than one entry matches its name and icon.
            for (int iItem = 0; iItem < aItem.Nodes.Count; iItem++)
            {
                // A node and an entry match only when the grid's file name cell equals the entry's
                // FileName and the entry's Kind, cast to int, equals the node's icon index. Kind
                // numbers and icon indexes are therefore compared directly. A node with a null
                // name cell matches only an entry whose FileName is also null.
                for (int iFileTreeItem = 0; iFileTreeItem < aFileTreeList.Count(); iFileTreeItem++)
                {
                    // 名前とアイコンが一致する場合のみ
                    if (aFileTreeList[iFileTreeItem].FileName == (string)aItem.Nodes[iItem].Cells[(int)GridColumn.FileName].Value &&
                        (int)aFileTreeList[iFileTreeItem].Kind == aItem.Nodes[iItem].ImageIndex)
                    {
                        // SLIBファイルでバッチ変換中はNGのためチェックを外して続行
                        if ("SlibFbFile" != (string)aItem.Nodes[iItem].Cells[(int)GridColumn.FileName].Value ||
                            16 != aItem.Nodes[iItem].ImageIndex)
                        {
                            // コンパイル済みであり,Veryfyのときはメッセージ出さない
                            if (!aFileTreeList[iFileTreeItem].CompiledFlag && tabMode.Verify != TabMode)
                            {
                                // The compile check runs only for entries whose CompiledFlag is
                                // false, and never in Verify mode. The Write checkbox is tested
                                // first. A null cell counts as unchecked, so the Verify checkbox
                                // below is reached only when Write is unchecked or empty.
                                if (aItem.Nodes[iItem].Cells[(int)GridColumn.WriteTarget].Value != null &&
                                    (bool)aItem.Nodes[iItem].Cells[(int)GridColumn.WriteTarget].Value)
                                {
                                    // With messages suppressed, the node is skipped silently and
                                    // processing continues with the next file entry. The method
                                    // can then still return true.
                                    if (!bShowMsg)
                                    {
                                        // This continue belongs to the inner loop. The same node
                                        // is still compared with the remaining file entries, and
                                        // any later entry that is compiled can still add an item
                                        // for it.
                                        continue;
                                    }
                                    // The prompt is shown through the shared control before the
                                    // method returns. By the time false reaches the caller, the
                                    // message has already appeared.
                                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.MessageId3000014, null);//コンパイルを行ってください
                                    // Error code 49 is recorded only for the Write path. The
                                    // Verify path below returns false without setting an error
                                    // code.
                                    m_pcReadWriteCtrl.SetErrorCodeOpenIF(49);
                                    // Returning false stops all further matching. Entries that
                                    // earlier nodes already added to stPcWriteItemDataList stay in
                                    // the list, because nothing here removes them.
                                    return false;
                                }
                                // The Verify checkbox is tested only when the Write checkbox did
                                // not lead to a return or a skip.
                                if (aItem.Nodes[iItem].Cells[(int)GridColumn.VerifyTarget].Value != null &&
                                    (bool)aItem.Nodes[iItem].Cells[(int)GridColumn.VerifyTarget].Value)
                                {
                                    if (!bShowMsg)
                                    {
                                        // As in the Write case, this continue skips only the
                                        // current file entry. The node is still tried against the
                                        // rest of the list.
                                        continue;
                                    }
                                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.MessageId3000014, null);//コンパイルを行ってください
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // This branch is reached only for a node named "SlibFbFile" with icon
                            // 16, and the compile check is skipped for it. In modes other than
                            // Write and MemCardWrite the node goes straight on to the run-step and
                            // drive checks, like any other node.
                            if (tabMode.Write == TabMode || tabMode.MemCardWrite == TabMode)
                            {
                                List<String> caller_tree = new List<String>();
                                bool error = false;
                                // The caller tree is requested for the entry's element, with its
                                // kind narrowed to ushort. The list is filled by reference, and
                                // only its Count is tested below.
                                m_pcReadWriteCtrl.GetCallCallerTree(true,
                                                                    (ushort)aFileTreeList[iFileTreeItem].Kind,
                                                                    aFileTreeList[iFileTreeItem].ElementID,
                                                                    ref caller_tree,
                                                                    ref error);
                                // 事前に呼出し側がいることは確認済みなのでKind以外にも何かある
                                if (caller_tree != null && caller_tree.Count <= 2)
                                {
                                    // With two or fewer callers listed, this entry adds nothing
                                    // for the node. A null list, or three or more callers, lets
                                    // processing go on. Example: a list of 3 names passes, and a
                                    // list of 2 is skipped.
                                    continue;
                                }
                            }
                        }
                        // ランステップの設定
                        int runStep = 0;
                        // The run step is set in two stages. A default is chosen here by kind and
                        // support value, and a recorded value from the run-step lists can override
                        // it further down. Kinds not listed in either block keep 0.
                        if (TreeItemKind.Program == aFileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.Fun == aFileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.SafetyProgram == aFileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.SafetyFunFile == aFileTreeList[iFileTreeItem].Kind)
                        {
                            // The value-1 branch and the 4-or-5 branch both give 0, so only a
                            // support value outside 1, 4 and 5 yields the 500 default. Example:
                            // support value 2 gives 500, and support value 5 gives 0.
                            if (1 == _supportPxwLabel)
                            {
                                runStep = 0;
                            }
                            else if (4 == _supportPxwLabel ||
                                     5 == _supportPxwLabel)
                            {
                                runStep = 0;
                            }
                            else
                            {                                
                                runStep = 500;// デフォルト値
                            }
                        }
                        // Fun and SafetyFunFile were handled in the block above, so this block
                        // covers only Fb and SafetyFbFile.
                        if (TreeItemKind.Fb == aFileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.SafetyFbFile == aFileTreeList[iFileTreeItem].Kind)
                        {
                            // Function blocks only get the 500 default in Write or MemCardWrite
                            // mode. In the other modes they stay at 0 unless a recorded value is
                            // found below.
                            if (tabMode.Write == TabMode || tabMode.MemCardWrite == TabMode)
                            {
                                // The element found for this ID is cast to IFbFile without a
                                // check. The FB kinds tested above are expected to resolve to that
                                // type.
                                if (((IFbFile)new EntityProvider().FindElement(aFileTreeList[iFileTreeItem].ElementID)).Macro)
                                {
                                    // マクロ定義はステップを0とする
                                    // readの時は情報を保存してないので0のままでよい
                                    runStep = 0;
                                }
                                else if (1 == _supportPxwLabel)
                                {
                                    runStep = 0;
                                }
                                else if (4 == _supportPxwLabel ||
                                         5 == _supportPxwLabel)
                                {
                                    runStep = 0;
                                }
                                else
                                {                                    
                                    // A non-macro function block in a write mode, with a support
                                    // value outside 1, 4 and 5, gets 500, the same default as
                                    // programs.
                                    runStep = 500;// デフォルト値
                                }                                
                            }
                        }

                        // ランステップの設定(Read,ベリファイ)
                        if (null != ParentDialog.ProgramDetail)
                        {
                            // Only Program and SafetyProgram entries read the program records. Fun
                            // kinds, which got a default above, are looked up in the FB records
                            // instead.
                            if (TreeItemKind.Program == aFileTreeList[iFileTreeItem].Kind ||
                                TreeItemKind.SafetyProgram == aFileTreeList[iFileTreeItem].Kind)
                            {
                                List<RunItemData> runItemDataList;
                                // The write modes use RunWriteItemList and every other mode uses
                                // RunReadItemList, so the two lists never mix within one mode.
                                if (tabMode.Write == TabMode || tabMode.MemCardWrite == TabMode)
                                {
                                    // The recorded Write list is created lazily, with the default
                                    // step counts, the first time it is needed. Later nodes reuse
                                    // the same list.
                                    if (null == ParentDialog.ProgramDetail.RunWriteItemList)
                                    {
                                        // デフォルトのランステップ数をリストに登録
                                        CallMethodInvoke(new Func<TreeGridNode, PLCDataOperationCommonCtrl, int, int, bool>(ParentDialog.ProgramDetail.Initialize), 
                                                        new Object[]{aItem, m_pcReadWriteCtrl, GetCurrentMode, 5});
                                    }
                                    // The list is read back from ProgramDetail after the
                                    // Initialize call, so it holds whatever that call left in
                                    // place. If it is still null, the default from above is kept.
                                    runItemDataList = ParentDialog.ProgramDetail.RunWriteItemList;
                                }
                                else
                                {
                                    // In Read mode the list is initialized only when NewReadFlag
                                    // is false. In the other modes it is never initialized here,
                                    // so it may stay null and the default run step is kept.
                                    if (tabMode.Read == TabMode && false == ParentDialog.NewReadFlag && null == ParentDialog.ProgramDetail.RunReadItemList)
                                    {
                                        // デフォルトのランステップ数をリストに登録
                                        CallMethodInvoke(new Func<TreeGridNode, PLCDataOperationCommonCtrl, int, int, bool>(ParentDialog.ProgramDetail.Initialize),
                                                        new Object[]{aItem, m_pcReadWriteCtrl, GetCurrentMode, 5});
                                    }
                                    // The read list lives on ParentDialog. A list filled by an
                                    // earlier call is therefore reused here, even in modes that
                                    // would not have created it.
                                    runItemDataList = ParentDialog.ProgramDetail.RunReadItemList;
                                }
                                // ランステップ記録情報がある場合
                                if (null != runItemDataList)
                                {
                                    // The loop does not stop at the first match. When several
                                    // records share a file name, the last one decides the run
                                    // step.
                                    for (int iRun = 0; iRun < runItemDataList.Count; iRun++)
                                    {
                                        // 名前が一致する場合のみ
                                        if (runItemDataList[iRun].FileName == (string)aItem.Nodes[iItem].Cells[(int)GridColumn.FileName].Value)
                                        {
                                            // デフォルト値は無視しランステップ記録値を設定(マクロ定義のときは0)
                                            if (5 == aItem.Nodes[iItem].ImageIndex ||
                                                48 == aItem.Nodes[iItem].ImageIndex)
                                            {
                                                // Only nodes with icon 5 or 48 take the recorded
                                                // value; other icons keep the default. Example: a
                                                // record of 1200 steps gives 1200 with support value
                                                // 2, and 0 with support value 4.
                                                runStep = runItemDataList[iRun].RunStep;
                                                if (4 == _supportPxwLabel ||
                                                    5 == _supportPxwLabel)
                                                {
                                                    runStep = 0;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // ランステップの設定(Read,ベリファイ)
                        if (null != ParentDialog.FBDetail)
                        {
                            // Fun and SafetyFunFile are included here. A function entry that got
                            // 500 among the program defaults can be overridden by an FB record
                            // with the same name, if its icon is 16, 36, 49 or 50.
                            if (TreeItemKind.Fb == aFileTreeList[iFileTreeItem].Kind ||
                                TreeItemKind.Fun == aFileTreeList[iFileTreeItem].Kind ||
                                TreeItemKind.SafetyFbFile == aFileTreeList[iFileTreeItem].Kind ||
                                TreeItemKind.SafetyFunFile == aFileTreeList[iFileTreeItem].Kind)
                            {
                                List<RunItemData> runItemDataList;
                                // Mode selection and lazy creation follow the program block, but
                                // use FBDetail's lists and pass 16 as the last Initialize argument
                                // instead of 5.
                                if (tabMode.Write == TabMode || tabMode.MemCardWrite == TabMode)
                                {
                                    // Once FBDetail's write list exists from an earlier call, this
                                    // method does not call Initialize again. The stored records
                                    // are used as they are.
                                    if (null == ParentDialog.FBDetail.RunWriteItemList)
                                    {
                                        // デフォルトのランステップ数をリストに登録
                                        CallMethodInvoke(new Func<TreeGridNode, PLCDataOperationCommonCtrl, int, int, bool>(ParentDialog.FBDetail.Initialize),
                                                        new Object[] { aItem, m_pcReadWriteCtrl, GetCurrentMode, 16 });
                                    }
                                    runItemDataList = ParentDialog.FBDetail.RunWriteItemList;
                                }
                                else
                                {
                                    // Read mode with NewReadFlag false is the only non-write case
                                    // that creates the FB read list here.
                                    if (tabMode.Read == TabMode && false == ParentDialog.NewReadFlag && null == ParentDialog.FBDetail.RunReadItemList)
                                    {
                                        // デフォルトのランステップ数をリストに登録
                                        CallMethodInvoke(new Func<TreeGridNode, PLCDataOperationCommonCtrl, int, int, bool>(ParentDialog.FBDetail.Initialize),
                                                        new Object[]{aItem, m_pcReadWriteCtrl, GetCurrentMode, 16});
                                    }
                                    // As with the program records, a read list left on FBDetail by
                                    // an earlier call is used as it is.
                                    runItemDataList = ParentDialog.FBDetail.RunReadItemList;
                                }
                                // ランステップ記録情報がある場合
                                if (null != runItemDataList)
                                {
                                    // Later matching records overwrite earlier ones, because the
                                    // loop always runs to the end of the list.
                                    for (int iRun = 0; iRun < runItemDataList.Count; iRun++)
                                    {
                                        // 名前が一致する場合のみ(ローダーブルパーツインスタンスは、FBと同様にする。)
                                        if (runItemDataList[iRun].FileName == (string)aItem.Nodes[iItem].Cells[(int)GridColumn.FileName].Value)
                                        {
                                            // Icons 16, 36, 49 and 50 take the recorded value. Any
                                            // other icon keeps the default computed above.
                                            switch (aItem.Nodes[iItem].ImageIndex)
                                            {
                                                // The four stacked case labels share one body.
                                                case 16:
                                                case 36:
                                                case 49:
                                                case 50:
                                                // デフォルト値は無視しランステップ記録値を設定(マクロ定義のときは0)
                                                runStep = runItemDataList[iRun].RunStep;
                                                // Support values 4 and 5 force 0 even after a
                                                // recorded value was read, in line with the defaults
                                                // above. Example: a record of 300 gives 0 with
                                                // support value 5, and 300 with support value 3.
                                                if (4 == _supportPxwLabel ||
                                                    5 == _supportPxwLabel)
                                                {
                                                    runStep = 0;
                                                }
                                                // This break leaves only the switch, not the for
                                                // loop, so a later record with the same name can
                                                // still replace the value.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Unitデータのときの特記事項
                        // 念のための値(IM16/IM32)切り替えチェック
                        // Read/Verifyのときは対象データであるプログラム・ＦＢファイル内にUnitデータがあるかどうか
                        // Write/VerifyがあたるときWrite/VerifyリストにPC側のプログラムがあるか

                        bool pcWriteFlg = false;
                        // A null checkbox cell counts as unchecked, so the explicit cast below
                        // never sees a null value.
                        bool writeTarget = false;
                        bool verifyTarget = false;
                        if (aItem.Nodes[iItem].Cells[(int)GridColumn.WriteTarget].Value != null)
                        {
                            writeTarget = (bool)aItem.Nodes[iItem].Cells[(int)GridColumn.WriteTarget].Value;
                        }
                        if (aItem.Nodes[iItem].Cells[(int)GridColumn.VerifyTarget].Value != null)
                        {
                            verifyTarget = (bool)aItem.Nodes[iItem].Cells[(int)GridColumn.VerifyTarget].Value;
                        }
                        // Outside the read, delete and Verify-sequence modes, any checked item is
                        // accepted. In those modes, a checked Write box requires drive 4 on both
                        // sides, or drive 0 on both sides when the pattern is 4 or 5. A checked
                        // Verify box requires drive 2 on both sides.
                        if (writeTarget || verifyTarget)
                        {
                            // Write,Verify個別処理との不一致時は、ここで見つからなかったことにするする。
                            // Write,Verify個別処理の時以外は、コンパイル有無だけを確認、個別処理と突き合わせるのはそっち
                            // Read,書込み適用メモリカード適用のときは制限ないので無視

                            // Write,Verify以外は制限ない
                            // Writeの時はドライブ番号が一致してるかどうか
                            // Verifyはプログラムデータの時だけドライブ番号が一致してるかどうか
                            // それ以外はドライブ0なので適応できない
                            if ((tabMode.Read != TabMode &&
                                 tabMode.Delete != TabMode &&
                                 tabMode.UserRead != TabMode &&
                                 tabMode.UserDelete != TabMode &&
                                 tabMode.MemCardRead != TabMode &&
                                 !(tabMode.Verify == TabMode && bVerifySeq))
                                ||
                                ((!writeTarget || (4 == GetDriveNo(aItem.Nodes[iItem]) && 4 == aFileTreeList[iFileTreeItem].DriveNo ||
                                  ((4 == m_iRWPattern || 
                                    5 == m_iRWPattern) && 
                                   0 == GetDriveNo(aItem.Nodes[iItem]) && 0 == aFileTreeList[iFileTreeItem].DriveNo)))
                                 &&
                                 (!verifyTarget || (2 == GetDriveNo(aItem.Nodes[iItem]) && 2 == aFileTreeList[iFileTreeItem].DriveNo))))
                            {
                                // Example: in Write mode any checked node is accepted. In Read
                                // mode with only Write checked, node drive 4 with entry drive 4
                                // passes, and node drive 0 with entry drive 0 passes only when
                                // m_iRWPattern is 4 or 5. Node drive 4 with entry drive 0 fails.
                                // With only Verify checked in Read mode, both sides must be on
                                // drive 2. Verify mode counts as restricted only when bVerifySeq
                                // is true.
                                pcWriteFlg = true;
                                // When the support value is 1, the step size goes into the entry.
                                // For all other values the step size is 0 and the name can be
                                // replaced.
                                if (1 == _supportPxwLabel)
                                {
                                    // The name comes straight from the node's cell. The drive
                                    // number, file size and step size come from the node, while
                                    // the IDs, kind and time come from the matched file entry.
                                    PcReadWriteItemData stPcWriteItemData = CreateFileData(pcWriteFlg,
                                                                                           (string)aItem.Nodes[iItem].Cells[(int)GridColumn.FileName].Value,
                                                                                           GetDriveNo(aItem.Nodes[iItem]),
                                                                                           aFileTreeList[iFileTreeItem].ElementID,
                                                                                           aFileTreeList[iFileTreeItem].DetailDataID,
                                                                                           (int)aFileTreeList[iFileTreeItem].Kind,
                                                                                           aFileTreeList[iFileTreeItem].time,
                                                                                           runStep,
                                                                                           GetFileSize(aItem.Nodes[iItem]),
                                                                                           GetStepSize(aItem.Nodes[iItem]));
                                    // PC側書き込みリストに設定
                                     stPcWriteItemDataList.Add(stPcWriteItemData);
                                }
                                else
                                {
                                    // This local starts as the node's file name and changes only
                                    // for global label initial data below.
                                    string READ_WRITE_FILE_NAME = (string)aItem.Nodes[iItem].Cells[(int)GridColumn.FileName].Value;
                                    // m_iRWPattern is the same field that allows drive 0 in the
                                    // drive check above, so one pattern value both permits drive 0
                                    // and switches on this renaming.
                                    if (4 == m_iRWPattern || 
                                        5 == m_iRWPattern)
                                    {
                                        // With pattern 4 or 5, global label initial data is listed
                                        // under the fixed name "GLBLINF" rather than the tree's
                                        // file name.
                                        if (TreeItemKind.GlobalLabelInit == aFileTreeList[iFileTreeItem].Kind)
                                        {
                                            READ_WRITE_FILE_NAME = "GLBLINF";
                                        }
                                    }
                                    // Apart from the possible rename, this call differs from the
                                    // one in the support-value-1 branch only in passing 0 as the
                                    // step size.
                                    PcReadWriteItemData stPcWriteItemData = CreateFileData(pcWriteFlg,
                                                                                           READ_WRITE_FILE_NAME,
                                                                                           GetDriveNo(aItem.Nodes[iItem]),
                                                                                           aFileTreeList[iFileTreeItem].ElementID,
                                                                                           aFileTreeList[iFileTreeItem].DetailDataID,
                                                                                           (int)aFileTreeList[iFileTreeItem].Kind,
                                                                                           aFileTreeList[iFileTreeItem].time,
                                                                                           runStep,
                                                                                           GetFileSize(aItem.Nodes[iItem]),
                                                                                           0);
                                    // PC側書き込みリストに設定
                                    stPcWriteItemDataList.Add(stPcWriteItemData);                                    
                                }
                            }
                        }
                    }
                }
            }
            // The method returns true even when no item was added, so an empty result list is not
            // treated as a failure here.
            return true;
        }

        /// <summary>
        /// PCReadWrite情報作成処理<br/>
        /// 1パラメータ情報を作成します
        /// </summary>
        /// <param name="FileTreeList">ファイル情報</param>
        /// <param name="Items">チェックの状態を変更するアイテム情報</param>
        /// <param name="stPcWriteItemDataList">Writeデータ</param>
        private void CreateFileTreeInfoParameterCPU_SYSTEM(List<FileTreeItemData> FileTreeList, TreeGridNode Items, 
                                                           List<PcReadWriteItemData> stPcWriteItemDataList)
        {
            // This loop selects parameter nodes by icon 7, 39 or 40. Each of those nodes is then
            // paired with every CPU or system parameter entry, because the file entries are
            // filtered only by kind, not by name.
            for (int iItem = 0; iItem < Items.Nodes.Count; iItem++)
            {
                // 処理対象か確認
                if (Items.Nodes[iItem].ImageIndex == 7 ||
                    Items.Nodes[iItem].ImageIndex == 39 ||
                    Items.Nodes[iItem].ImageIndex == 40)
                {
                    // Parameter nodes are not compared with the entries by name. Every CPU or
                    // system parameter entry, standard or safety, pairs with each selected node,
                    // so two checked parameter nodes add each entry twice.
                    for (int iFileTreeItem = 0; iFileTreeItem < FileTreeList.Count(); iFileTreeItem++)
                    {
                        // 名前とアイコンが一致する場合のみ
                        if (TreeItemKind.CPUParameter == FileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.SystemParameter == FileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.SafetyCpuParameter == FileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.SafetySystemParameter == FileTreeList[iFileTreeItem].Kind)
                        {
                            // 置き換え用のファイル名を設定
                            string RelationFileName = "";
                            // Both the standard and safety CPU parameters map to the same display
                            // name, and the same holds for the system parameters. The Kind value
                            // is what separates them in the list.
                            if (TreeItemKind.CPUParameter == FileTreeList[iFileTreeItem].Kind)
                            {
                                RelationFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.MessageId2000112);
                            }
                            else if (TreeItemKind.SystemParameter == FileTreeList[iFileTreeItem].Kind)
                            {
                                RelationFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.MessageId2000113);
                            }
                            else if (TreeItemKind.SafetyCpuParameter == FileTreeList[iFileTreeItem].Kind)
                            {
                                RelationFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.MessageId2000112);
                            }
                            else if (TreeItemKind.SafetySystemParameter == FileTreeList[iFileTreeItem].Kind)
                            {
                                RelationFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.MessageId2000113);
                            }
                            bool pcWriteFlg = false;
                            bool writeTarget = false;
                            bool verifyTarget = false;
                            if (Items.Nodes[iItem].Cells[(int)GridColumn.WriteTarget].Value != null)
                            {
                                writeTarget = (bool)Items.Nodes[iItem].Cells[(int)GridColumn.WriteTarget].Value;
                            }
                            if (Items.Nodes[iItem].Cells[(int)GridColumn.VerifyTarget].Value != null)
                            {
                                verifyTarget = (bool)Items.Nodes[iItem].Cells[(int)GridColumn.VerifyTarget].Value;
                            }
                            // Unlike in CreateFileTreeInfo, Verify mode is always in the
                            // restricted set here, whatever the sequence flag. UserDelete is not
                            // in the set, so in UserDelete mode any checked node is accepted
                            // without a drive check.
                            if (writeTarget || verifyTarget)
                            {
                                // Write,Verify個別処理との不一致時は、ここで見つからなかったことにするする。
                                // Write,Verify個別処理の時以外は、コンパイル有無だけを確認、個別処理と突き合わせるのはそっち
                                // Read,書込み適用メモリカード適用のときは制限ないので無視

                                // Write,Verify以外は制限ない
                                // Writeの時はドライブ番号が一致してるかどうか
                                // Verifyはプログラムデータの時だけドライブ番号が一致してるかどうか
                                // それ以外はドライブ0なので適応できない
                                if ((tabMode.Read != TabMode &&
                                     tabMode.Verify != TabMode && 
                                     tabMode.MemCardRead != TabMode &&
                                     tabMode.Delete != TabMode &&
                                     tabMode.UserRead != TabMode)
                                    ||
                                    ((!writeTarget || (4 == GetDriveNo(Items.Nodes[iItem]) && 4 == FileTreeList[iFileTreeItem].DriveNo ||
                                      ((4 == m_iRWPattern ||
                                        5 == m_iRWPattern) &&
                                       0 == GetDriveNo(Items.Nodes[iItem]) && 0 == FileTreeList[iFileTreeItem].DriveNo)))
                                     &&
                                     (!verifyTarget || (2 == GetDriveNo(Items.Nodes[iItem]) && 2 == FileTreeList[iFileTreeItem].DriveNo))))
                                {
                                    // Parameter entries always carry 0 run steps and a step size
                                    // of 0. Only the file size comes from the node.
                                    pcWriteFlg = true;
                                    PcReadWriteItemData stPcWriteItemData = CreateFileData(pcWriteFlg,
                                                                                           RelationFileName,
                                                                                           GetDriveNo(Items.Nodes[iItem]),
                                                                                           FileTreeList[iFileTreeItem].ElementID,
                                                                                           FileTreeList[iFileTreeItem].DetailDataID,
                                                                                           (int)FileTreeList[iFileTreeItem].Kind,
                                                                                           FileTreeList[iFileTreeItem].time,
                                                                                           0,
                                                                                           GetFileSize(Items.Nodes[iItem]),
                                                                                           0);
                                    // PC側書き込みリストに設定
                                     stPcWriteItemDataList.Add(stPcWriteItemData);
                                }
                            }
                        }
                    }
                }
            }

            // パラメータ書き込みの順序入れ替え
            if (true == m_pcReadWriteCtrl.IsSafetyProject())
            {
                // Each index keeps the last match found. If a kind appears more than once, only
                // its last occurrence takes part in the reordering below.
                int iSafeCpu1 = -1;
                // Kind is compared here as a plain int. The values 7, 8 and 40 are the only ones
                // this pass looks at.
                int iCpu      = -1;
                int iSafeCpu2 = -1;
                // The swap runs only when all three kinds are present. If any is missing, this
                // pass leaves the order as it is, and only the kind 7/8 pass below applies.
                for (int i = 0; i < stPcWriteItemDataList.Count(); i++)
                {
                    // 処理対象か確認
                    if (7 == stPcWriteItemDataList[i].Kind)
                    {
                        iSafeCpu1 = i;
                    }
                    else if (8 == stPcWriteItemDataList[i].Kind)
                    {
                        iCpu = i;
                    }
                    else if (40 == stPcWriteItemDataList[i].Kind)
                    {
                        // The kind-40 entry is the one that moves. Kinds 7 and 8 only decide where
                        // it goes.
                        iSafeCpu2 = i;
                    }
                }
                // 全て含まれるとき
                if (-1 != iSafeCpu1 &&
                    -1 != iCpu &&
                    -1 != iSafeCpu2)
                {
                    // 入れ替え必要なとき
                    if(iSafeCpu1 > iSafeCpu2
                       ||
                       iCpu > iSafeCpu2)
                    {
                        // Both entries are read before any slot is written, because each branch
                        // below overwrites a slot whose old value it still needs.
                        PcReadWriteItemData otherTemp = stPcWriteItemDataList[iSafeCpu1];
                        PcReadWriteItemData cpuTemp = stPcWriteItemDataList[iCpu];
                        // This swap moves the kind-40 entry into the slot of whichever of kind 7
                        // and kind 8 comes first, and moves that entry into the slot the kind-40
                        // entry left. The other of the two keeps its slot. Example: kinds [8, 7,
                        // 40] at indexes 0..2 become [40, 7, 8], because iCpu (0) is lower than
                        // iSafeCpu1 (1).
                        PcReadWriteItemData temp = stPcWriteItemDataList[iSafeCpu2];// 並び替え対象

                        // セーフティCPUパラメータが先
                        if (iSafeCpu1 > iCpu)
                        {
                            // Example: kinds [8, 40, 7] give iCpu 0, iSafeCpu2 1 and iSafeCpu1 2.
                            // Because 2 > 1 a swap is needed, and because 2 > 0 this branch writes
                            // kind 40 to index 2 and kind 7 to index 1, giving [8, 7, 40].
                            stPcWriteItemDataList[iSafeCpu1] = temp;
                            stPcWriteItemDataList[iSafeCpu2] = otherTemp;
                        }
                        else
                        {
                            // Example: kinds [7, 40, 8] give iSafeCpu1 0, iSafeCpu2 1 and iCpu 2.
                            // Because 2 > 1 a swap is needed, and because 0 < 2 this branch writes
                            // kind 40 to index 2 and kind 8 to index 1, giving [7, 8, 40]. Kinds
                            // [7, 8, 40] need no swap at all.
                            stPcWriteItemDataList[iCpu] = temp;
                            stPcWriteItemDataList[iSafeCpu2] = cpuTemp;
                        }
                    }
                }
            }

            // 単体項目のときは何もしない
            // CPUとシステムは入れ替え必要か確認
            int iCpuPos = -1;
            // This pass runs for every project, safety or not, and sees the order left by the
            // safety pass. Example: [8, 40, 7] leaves the safety pass as [8, 7, 40] and ends here
            // as [7, 8, 40].
            int iSysPos = -1;
            for (int i = 0; i < stPcWriteItemDataList.Count(); i++)
            {
                // 処理対象か確認
                if (7 == stPcWriteItemDataList[i].Kind)
                {
                    iCpuPos = i;
                }
                else if (8 == stPcWriteItemDataList[i].Kind)
                {
                    iSysPos = i;
                }
            }
            // 入れ替えが必要なとき
            if (-1 != iCpuPos && -1 != iSysPos)
            {
                // The kind-7 entry is held here because its slot is overwritten first. Example:
                // kinds [8, 7] become [7, 8]. If kind 7 is already first, nothing changes.
                PcReadWriteItemData temp = stPcWriteItemDataList[iCpuPos];// 並び替え対象
                // システムパラメータが先
                if (iCpuPos > iSysPos)
                {
                    // Only the two slots trade places, and entries between them keep their
                    // positions. Example: [8, 9, 7] becomes [7, 9, 8].
                    stPcWriteItemDataList[iCpuPos] = stPcWriteItemDataList[iSysPos];
                    stPcWriteItemDataList[iSysPos] = temp;
                }
            }
        }

        /// <summary>
        /// PCReadWrite情報作成処理<br/>
        /// 2ユニットパラメータ情報を作成します
        /// </summary>
        /// <param name="FileTreeList">ファイル情報</param>
        /// <param name="Items">チェックの状態を変更するアイテム情報</param>
        /// <param name="stPcWriteItemDataList">Writeデータ</param>
        private void CreateFileTreeInfoUnitParameter(List<FileTreeItemData> FileTreeList, TreeGridNode Items, 
                                                     List<PcReadWriteItemData> stPcWriteItemDataList)
        {
            for (int iItem = 0; iItem < Items.Nodes.Count; iItem++)
            {
                // 処理対象か確認
                if (Items.Nodes[iItem].ImageIndex == 9 ||
                    Items.Nodes[iItem].ImageIndex == 41)
                {
                    // Unit parameter nodes, icon 9 or 41, are matched only by kind. Every unit
                    // parameter entry paired with a checked node gets added under the same fixed
                    // name.
                    for (int iFileTreeItem = 0; iFileTreeItem < FileTreeList.Count(); iFileTreeItem++)
                    {
                        // 名前とアイコンが一致する場合のみ
                        if (TreeItemKind.UnitParameter == FileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.SafetyUnitParameter == FileTreeList[iFileTreeItem].Kind)
                        {
                            // 置き換え用のファイル名を生成
                            // 固定情報のため細かくチェックしていない点には注意
                            string RelationFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.MessageId2000114);
                            // Every unit parameter entry takes the single string fetched above as
                            // its name, so standard and safety entries can share a name and differ
                            // only in Kind.
                            bool pcWriteFlg = false;
                            bool writeTarget = false;
                            bool verifyTarget = false;
                            if (Items.Nodes[iItem].Cells[(int)GridColumn.WriteTarget].Value != null)
                            {
                                writeTarget = (bool)Items.Nodes[iItem].Cells[(int)GridColumn.WriteTarget].Value;
                            }
                            if (Items.Nodes[iItem].Cells[(int)GridColumn.VerifyTarget].Value != null)
                            {
                                verifyTarget = (bool)Items.Nodes[iItem].Cells[(int)GridColumn.VerifyTarget].Value;
                            }
                            // The mode and drive rules are the same as in the CPU parameter
                            // method. Verify is always restricted, and UserDelete is not.
                            if (writeTarget || verifyTarget)
                            {
                                // Write,Verify個別処理との不一致時は、ここで見つからなかったことにするする。
                                // Write,Verify個別処理の時以外は、コンパイル有無だけを確認、個別処理と突き合わせるのはそっち
                                // Read,書込み適用メモリカード適用のときは制限ないので無視

                                // Write,Verify以外は制限ない
                                // Writeの時はドライブ番号が一致してるかどうか
                                // Verifyはプログラムデータの時だけドライブ番号が一致してるかどうか
                                // それ以外はドライブ0なので適応できない
                                if ((tabMode.Read != TabMode &&
                                     tabMode.Verify != TabMode &&
                                     tabMode.MemCardRead != TabMode &&
                                     tabMode.Delete != TabMode &&
                                     tabMode.UserRead != TabMode)
                                    ||
                                    ((!writeTarget || (4 == GetDriveNo(Items.Nodes[iItem]) && 4 == FileTreeList[iFileTreeItem].DriveNo ||
                                      ((4 == m_iRWPattern ||
                                        5 == m_iRWPattern) &&
                                       0 == GetDriveNo(Items.Nodes[iItem]) && 0 == FileTreeList[iFileTreeItem].DriveNo)))
                                     &&
                                     (!verifyTarget || (2 == GetDriveNo(Items.Nodes[iItem]) && 2 == FileTreeList[iFileTreeItem].DriveNo))))
                                {
                                    // The entry carries 0 run steps and a step size of 0, like the
                                    // CPU parameter entries.
                                    pcWriteFlg = true;
                                    PcReadWriteItemData stPcWriteItemData = CreateFileData(pcWriteFlg,
                                                                                           RelationFileName,
                                                                                           GetDriveNo(Items.Nodes[iItem]),
                                                                                           FileTreeList[iFileTreeItem].ElementID,
                                                                                           FileTreeList[iFileTreeItem].DetailDataID,
                                                                                           (int)FileTreeList[iFileTreeItem].Kind,
                                                                                           FileTreeList[iFileTreeItem].time,
                                                                                           0,
                                                                                           GetFileSize(Items.Nodes[iItem]),
                                                                                           0);
                                    // PC側書き込みリストに設定
                                     stPcWriteItemDataList.Add(stPcWriteItemData);
                                }
                            }
                        }
                    }
                }
            }

            // 入れ替えが必要か確認
            // ユニットパラメータとセーフティユニットパラメータは、順序入れ替える必要があり
            int iPara = -1;
            // The loop stops at the first kind-9 entry. If a kind-41 entry was seen before it, the
            // two entries trade places so that kind 9 comes first. If kind 9 appears first, the
            // loop breaks with no change. Example: [41, 9] becomes [9, 41], while [9, 41] is left
            // alone.
            for (int i = 0; i < stPcWriteItemDataList.Count(); i++)
            {
                // 処理対象か確認
                if (41 == stPcWriteItemDataList[i].Kind)
                {
                    // iPara holds the last kind-41 position before the first kind-9 entry.
                    // Example: [41, 41, 9] swaps indexes 1 and 2, giving [41, 9, 41], and the
                    // kind-41 entry at index 0 stays ahead.
                    iPara = i;
                }
                else if (9 == stPcWriteItemDataList[i].Kind)
                {
                    if (-1 == iPara)
                    {
                        // A kind-9 entry that already precedes every kind-41 entry is in the
                        // required order, so the search ends here.
                        break;
                    }
                    // ユニットパラメータが先
                    PcReadWriteItemData temp = stPcWriteItemDataList[iPara];// 並び替え対象
                    stPcWriteItemDataList[iPara] = stPcWriteItemDataList[i];
                    stPcWriteItemDataList[i] = temp;
                    // The break ends the search after one swap, so later kind-9 entries are never
                    // moved.
                    break;
                }
            }
        }

        /// <summary>
        /// PCReadWrite情報作成処理<br/>
        /// 3-1ユニットEXパラメータ情報を作成します
        /// </summary>
        /// <param name="FileTreeList">ファイル情報</param>
        /// <param name="Items">チェックの状態を変更するアイテム情報</param>
        /// <param name="stPcWriteItemDataList">Writeデータ</param>
        private void CreateFileTreeInfoUnitEXParameter(List<FileTreeItemData> FileTreeList, TreeGridNode Items, 
                                                       List<PcReadWriteItemData> stPcWriteItemDataList)
        {
            // HW情報の取得
            IHWInfoProvider hwInfoProvider;
            // As in CreateFileTreeInfo, a new provider is created on each call and only the
            // support value is read.
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoProvider);
            // The support value decides how slot numbers are parsed and named. With value 1, two
            // hex digits are widened to three, so "1A" becomes "01A". With value 3, the file name
            // is kept as it is.
            int _supportPxwLabel = hwInfoProvider.GetSupportInfo(1, 26300);
            for (int iItem = 0; iItem < Items.Nodes.Count; iItem++)
            {
                // Unit extension nodes are picked by any of six icon indexes. Each is then linked
                // to unit data entries by slot text alone, not by kind or icon.
                if (Items.Nodes[iItem].ImageIndex == 10 ||
                    Items.Nodes[iItem].ImageIndex == 38 ||
                    Items.Nodes[iItem].ImageIndex == 63 ||
                    Items.Nodes[iItem].ImageIndex == 64 ||
                    Items.Nodes[iItem].ImageIndex == 69 ||
                    Items.Nodes[iItem].ImageIndex == 70)
                {
                    // Every entry of the six unit data kinds is tried against every selected node,
                    // and only the slot comparison below links them.
                    for (int iFileTreeItem = 0; iFileTreeItem < FileTreeList.Count(); iFileTreeItem++)
                    {
                        if (TreeItemKind.UnitData == FileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.UnitDataQ == FileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.LPositioningUnitData == FileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.LSrialCommuUnitData == FileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.CameRecoUnitData == FileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.TSNPlusUnitData == FileTreeList[iFileTreeItem].Kind)
                        {
                            // 各画モジュールのスロットナンバ取得
                            // uex以降を切り取り後の文字列比較
                            string clipName = "";
                            string rwName = "";
                            if (1 == _supportPxwLabel)
                            {
                                // The slot is the text right after the first ':' in the node name.
                                // If there is no ':', IndexOf returns -1 and the slice starts at
                                // index 0. With support value 1, a name shorter than the slice, or
                                // non-hex text, throws an exception here.
                                clipName = ((string)Items.Nodes[iItem].Cells[(int)GridColumn.FileName].Value).Substring(((string)Items.Nodes[iItem].Cells[(int)GridColumn.FileName].Value).IndexOf(":") + 1, 2);
                                // 16進数に変換
                                clipName = Convert.ToUInt32(clipName, 16).ToString("X3");
                            }
                            else
                            {
                                // For support values other than 1, the three characters after the
                                // ':' are used as they are, with no hex conversion. Case and
                                // leading zeros must then match the file name exactly. Example:
                                // "0A2" matches "0A2" but not "0a2".
                                clipName = ((string)Items.Nodes[iItem].Cells[(int)GridColumn.FileName].Value).Substring(((string)Items.Nodes[iItem].Cells[(int)GridColumn.FileName].Value).IndexOf(":") + 1, 3);
                            }

                            // In Write mode, and for entries on drive 1, the slot is at the start
                            // of the file name. Other entries carry it at offset 3, after a
                            // 3-character prefix such as "UEX".
                            if (tabMode.Write == TabMode || tabMode.MemCardWrite == TabMode)
                            {
                                if (1 == _supportPxwLabel)
                                {
                                    // Converting both sides with X3 makes the comparison ignore
                                    // letter case and width. Example: a node slot "1a" and a file
                                    // prefix "1A" both become "01A".
                                    rwName = FileTreeList[iFileTreeItem].FileName.Substring(0, 2);
                                    // 16進数に変換
                                    rwName = Convert.ToUInt32(rwName, 16).ToString("X3");
                                }
                                else
                                {
                                    rwName = FileTreeList[iFileTreeItem].FileName.Substring(0, 3);
                                }
                            }
                            else if (1 == FileTreeList[iFileTreeItem].DriveNo)
                            {
                                if (1 == _supportPxwLabel)
                                {
                                    rwName = FileTreeList[iFileTreeItem].FileName.Substring(0, 2);
                                    // 16進数に変換
                                    rwName = Convert.ToUInt32(rwName, 16).ToString("X3");
                                }
                                else
                                {
                                    rwName = FileTreeList[iFileTreeItem].FileName.Substring(0, 3);
                                }
                            }
                            else
                            {
                                // Entries outside the write modes that are not on drive 1 carry
                                // the slot at offset 3. Three raw characters are always taken,
                                // whatever the support value. A file name shorter than six
                                // characters throws on this slice.
                                rwName = FileTreeList[iFileTreeItem].FileName.Substring(3, 3);
                            }
                            // Ordinal string equality decides the match. A node can match several
                            // entries with the same slot, and each match adds an item.
                            if (clipName == rwName)
                            {
                                string relationFileName = "";
                                // 置き換え用のファイル名を生成
                                // 固定情報のため細かくチェックしていない点には注意
                                if (-1 != FileTreeList[iFileTreeItem].FileName.IndexOf("UEX"))
                                {
                                    // A name that contains "UEX" anywhere is kept whole, so
                                    // entries that already carry that text keep their stored name.
                                    relationFileName = FileTreeList[iFileTreeItem].FileName;
                                }
                                else
                                {
                                    if (1 == _supportPxwLabel)
                                    {
                                        // Example with support value 1: a file name starting with
                                        // "1A" gives "UEX" + "01A" + "01", which is "UEX01A01".
                                        relationFileName = "UEX" +
                                                           Convert.ToUInt32(FileTreeList[iFileTreeItem].FileName.Substring(0, 2), 16).ToString("X3") + "01";
                                    }
                                    else if (3 == _supportPxwLabel)
                                    {
                                        // With support value 3, the file name is passed on
                                        // unchanged even when it does not contain "UEX".
                                        relationFileName = FileTreeList[iFileTreeItem].FileName;
                                    }
                                    else
                                    {
                                        // Example for other support values: a file name starting
                                        // with "0A2" gives "UEX0A201".
                                        relationFileName = "UEX" +
                                                           FileTreeList[iFileTreeItem].FileName.Substring(0, 3) + "01";
                                    }
                                }
                                bool pcWriteFlg = false;
                                bool writeTarget = false;
                                bool verifyTarget = false;
                                // Unlike in the other methods, a third checkbox,
                                // FormatVerifyTarget, can also select the node here.
                                bool formatVerifyTarget = false;
                                if (Items.Nodes[iItem].Cells[(int)GridColumn.WriteTarget].Value != null)
                                {
                                    writeTarget = (bool)Items.Nodes[iItem].Cells[(int)GridColumn.WriteTarget].Value;
                                }
                                if (Items.Nodes[iItem].Cells[(int)GridColumn.VerifyTarget].Value != null)
                                {
                                    verifyTarget = (bool)Items.Nodes[iItem].Cells[(int)GridColumn.VerifyTarget].Value;
                                }
                                if (Items.Nodes[iItem].Cells[(int)GridColumn.FormatVerifyTarget].Value != null)
                                {
                                    formatVerifyTarget = (bool)Items.Nodes[iItem].Cells[(int)GridColumn.FormatVerifyTarget].Value;
                                }
                                if (writeTarget || verifyTarget || formatVerifyTarget)
                                {
                                    // The flag is set before the mode and drive test and again
                                    // inside it. CreateFileData is reached only inside, where the
                                    // flag is always true.
                                    pcWriteFlg = true;
                                    // Write,Verify個別処理との不一致時は、ここで見つからなかったことにするする。
                                    // Write,Verify個別処理の時以外は、コンパイル有無だけを確認、個別処理と突き合わせるのはそっち
                                    // Read,書込み適用メモリカード適用のときは制限ないので無視

                                    // Write,Verify以外は制限ない
                                    // Writeの時はドライブ番号が一致してるかどうか
                                    // Verifyはプログラムデータの時だけドライブ番号が一致してるかどうか
                                    // それ以外はドライブ0なので適応できない
                                    if ((tabMode.Read != TabMode &&
                                         tabMode.Verify != TabMode &&
                                         tabMode.MemCardRead != TabMode &&
                                         tabMode.Delete != TabMode &&
                                         tabMode.UserRead != TabMode)
                                        ||
                                        ((!writeTarget || (4 == GetDriveNo(Items.Nodes[iItem]) && 4 == FileTreeList[iFileTreeItem].DriveNo ||
                                          ((4 == _supportPxwLabel ||
                                            5 == _supportPxwLabel) &&
                                           0 == GetDriveNo(Items.Nodes[iItem]) && 0 == FileTreeList[iFileTreeItem].DriveNo)))
                                         &&
                                         (!verifyTarget || (2 == GetDriveNo(Items.Nodes[iItem]) && 2 == FileTreeList[iFileTreeItem].DriveNo))
                                         &&
                                         (!formatVerifyTarget || (1 == GetDriveNo(Items.Nodes[iItem]) && 1 == FileTreeList[iFileTreeItem].DriveNo))))
                                    {
                                        // In restricted modes each checked box adds its own drive
                                        // rule. Write needs drive 4 on both sides, or drive 0 on
                                        // both when the support value is 4 or 5. Verify needs
                                        // drive 2, and FormatVerify needs drive 1. Example: with
                                        // Verify and FormatVerify both checked the test can never
                                        // pass, because the node cannot be on drives 2 and 1 at
                                        // once.
                                        pcWriteFlg = true;
                                        // Unit data entries carry 0 run steps and a step size of
                                        // 0, and use the relation name built above.
                                        PcReadWriteItemData stPcWriteItemData = CreateFileData(pcWriteFlg,
                                                                                               relationFileName,
                                                                                               GetDriveNo(Items.Nodes[iItem]),
                                                                                               FileTreeList[iFileTreeItem].ElementID,
                                                                                               FileTreeList[iFileTreeItem].DetailDataID,
                                                                                               (int)FileTreeList[iFileTreeItem].Kind,
                                                                                               FileTreeList[iFileTreeItem].time,
                                                                                               0,
                                                                                               GetFileSize(Items.Nodes[iItem]),
                                                                                               0);
                                        // ユニットデータのファイル生成は基本的に１つ
                                        // 削除は空の場合、何度も生成される可能性がある
                                        bool existListFlg = false;
                                        // Only in Delete mode are duplicate file names dropped,
                                        // because empty unit data can produce the same name
                                        // several times. In other modes every match is appended.
                                        if (tabMode.Delete == TabMode)
                                        {
                                            // The scan covers the whole list, including entries
                                            // that other methods added earlier, and keeps going
                                            // after a match. Equality is tested on FileName only.
                                            for (int i = 0; i < stPcWriteItemDataList.Count(); i++)
                                            {
                                                if (stPcWriteItemData.FileName == stPcWriteItemDataList[i].FileName)
                                                {
                                                    existListFlg = true;
                                                }
                                            }
                                        }
                                        if (false == existListFlg)
                                        {
                                            // PC側書き込みリストに設定
                                            stPcWriteItemDataList.Add(stPcWriteItemData);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// PCReadWrite情報作成処理<br/>
        /// 3-2ユニットPROFINETパラメータ情報を作成します
        /// </summary>
        /// <param name="FileTreeList">ファイル情報</param>
        /// <param name="Items">チェックの状態を変更するアイテム情報</param>
        /// <param name="stPcWriteItemDataList">Writeデータ</param>
        private void CreateFileTreeInfoProfinet(List<FileTreeItemData> FileTreeList, TreeGridNode Items, 
                                                List<PcReadWriteItemData> stPcWriteItemDataList)
        {
            // PROFINET nodes are picked only by icon 55 and are linked to ProfiNet entries by slot
            // text.
            for (int iItem = 0; iItem < Items.Nodes.Count; iItem++)
            {
                // PROFINETパラメータ対象か確認
                if (Items.Nodes[iItem].ImageIndex == 55)
                {
                    for (int iFileTreeItem = 0; iFileTreeItem < FileTreeList.Count(); iFileTreeItem++)
                    {

                        if (TreeItemKind.ProfiNet == FileTreeList[iFileTreeItem].Kind)
                        {
                            // 各画モジュールのスロットナンバ取得
                            // uex以降を切り取り後の文字列比較
                            string rwName = "";
                            // PROFINET nodes always use a 3-character slot taken after the ':'.
                            // The support value plays no part here, unlike in unit data.
                            string clipName = ((string)Items.Nodes[iItem].Cells[(int)GridColumn.FileName].Value).Substring(((string)Items.Nodes[iItem].Cells[(int)GridColumn.FileName].Value).IndexOf(":") + 1, 3);
                            // The slot position in the file name follows the unit data rule. It is
                            // the first three characters in the write modes or on drive 1, and
                            // otherwise three characters from offset 3.
                            if (tabMode.Write == TabMode || tabMode.MemCardWrite == TabMode)
                            {
                                rwName = FileTreeList[iFileTreeItem].FileName.Substring(0, 3);

                            }
                            else if (1 == FileTreeList[iFileTreeItem].DriveNo)
                            {
                                rwName = FileTreeList[iFileTreeItem].FileName.Substring(0, 3);
                            }
                            else
                            {
                                // A file name shorter than six characters throws on this slice.
                                rwName = FileTreeList[iFileTreeItem].FileName.Substring(3, 3);
                            }
                            if (clipName == rwName)
                            {
                                string relationFileName = "";
                                // 置き換え用のファイル名を生成
                                // 固定情報のため細かくチェックしていない点には注意
                                if (-1 != FileTreeList[iFileTreeItem].FileName.IndexOf("UEX"))
                                {
                                    // As with unit data, a name that already contains "UEX" is
                                    // kept unchanged.
                                    relationFileName = FileTreeList[iFileTreeItem].FileName;
                                }
                                else
                                {
                                    // PROFINET data built without "UEX" in its name gets suffix
                                    // "00", where unit extension data gets "01". Example: slot
                                    // "0A2" becomes "UEX0A200".
                                    relationFileName = "UEX" +
                                                       FileTreeList[iFileTreeItem].FileName.Substring(0, 3) + "00";
                                }
                                bool verifyTarget = false;
                                // Only the format-verify box is read. A node whose Write or Verify
                                // box alone is checked adds nothing here.
                                if (Items.Nodes[iItem].Cells[(int)GridColumn.FormatVerifyTarget].Value != null)
                                {
                                    verifyTarget = (bool)Items.Nodes[iItem].Cells[(int)GridColumn.FormatVerifyTarget].Value;
                                }
                                if (verifyTarget)
                                {
                                    bool pcWriteFlg = false;
                                    if (verifyTarget)
                                    {
                                        pcWriteFlg = true;
                                        // In the restricted modes, an entry is accepted only when
                                        // the node and the file are both on drive 1.
                                        if ((tabMode.Read != TabMode &&
                                             tabMode.Verify != TabMode &&
                                             tabMode.MemCardRead != TabMode &&
                                             tabMode.Delete != TabMode &&
                                             tabMode.UserRead != TabMode)
                                            ||
                                            (verifyTarget && (1 == GetDriveNo(Items.Nodes[iItem]) && 1 == FileTreeList[iFileTreeItem].DriveNo)))
                                        {
                                            // Example: in Verify mode, a node on drive 1 paired
                                            // with an entry on drive 1 is added, and the same node
                                            // paired with a drive-2 entry is not. In Write mode
                                            // the drive is not checked.
                                            pcWriteFlg = true;
                                            // As with unit data, PROFINET entries carry 0 run
                                            // steps and a step size of 0. No duplicate check is
                                            // made in Delete mode, so repeated names are all
                                            // appended.
                                            PcReadWriteItemData stPcWriteItemData = CreateFileData(pcWriteFlg,
                                                                                                   relationFileName,
                                                                                                   GetDriveNo(Items.Nodes[iItem]),
                                                                                                   FileTreeList[iFileTreeItem].ElementID,
                                                                                                   FileTreeList[iFileTreeItem].DetailDataID,
                                                                                                   (int)FileTreeList[iFileTreeItem].Kind,
                                                                                                   FileTreeList[iFileTreeItem].time,
                                                                                                   0,
                                                                                                   GetFileSize(Items.Nodes[iItem]),
                                                                                                   0);
                                            // PC側書き込みリストに設定
                                            stPcWriteItemDataList.Add(stPcWriteItemData);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
