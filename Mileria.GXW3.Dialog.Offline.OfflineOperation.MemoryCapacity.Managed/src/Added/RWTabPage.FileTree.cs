// RWTabPage's CreateFileTreeInfo and GetCpuVer, which no file of this part holds: the first as the PLC
// data operation dialog's tab (part 274) holds it; GetCpuVer reads the project's CPU type.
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

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class RWTabPage
    {
        /// <summary>The read/write pattern CreateFileTreeInfo checks (4 and 5 skip drive 0); this dialog sets none.</summary>
        private int m_iRWPattern = 0;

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
            // The provider is fetched once per call, and its support value for (1, 26300) drives
            // both the default run step and the arguments passed to CreateFileData below.
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoProvider);
            // Support values 1, 4 and 5 give a zero default run step, and any other value gives
            // 500. Value 1 is also the only one that passes the node's step size to
            // CreateFileData.
            int _supportPxwLabel = hwInfoProvider.GetSupportInfo(1, 26300);
            // Every child node is compared with every file-tree entry, so a child that matches
            // several entries adds one item for each match.
            for (int iItem = 0; iItem < aItem.Nodes.Count; iItem++)
            {
                // A child matches an entry only when both its name cell and its image index equal
                // the entry's file name and kind.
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
                                // For an uncompiled entry outside verify mode, a ticked write cell
                                // fails the whole call with the compile message. With bShowMsg
                                // false, continue moves on to the next file-tree entry instead, so
                                // this file is left out of the output list.
                                if (aItem.Nodes[iItem].Cells[(int)GridColumn.WriteTarget].Value != null &&
                                    (bool)aItem.Nodes[iItem].Cells[(int)GridColumn.WriteTarget].Value)
                                {
                                    if (!bShowMsg)
                                    {
                                        continue;
                                    }
                                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.MessageId3000014, null);//コンパイルを行ってください
                                    // Returning false keeps any items already added by earlier
                                    // matches in stPcWriteItemDataList.
                                    return false;
                                }
                                // The verify cell is only reached when the write cell is null or
                                // false, because a ticked write cell has already returned or moved
                                // on.
                                if (aItem.Nodes[iItem].Cells[(int)GridColumn.VerifyTarget].Value != null &&
                                    (bool)aItem.Nodes[iItem].Cells[(int)GridColumn.VerifyTarget].Value)
                                {
                                    if (!bShowMsg)
                                    {
                                        continue;
                                    }
                                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.MessageId3000014, null);//コンパイルを行ってください
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // This branch handles a child named "SlibFbFile" with image index 16.
                            // In write or memory-card write mode the entry is skipped when its
                            // call tree holds two elements or fewer; a null tree lets it through.
                            if (tabMode.Write == TabMode || tabMode.MemCardWrite == TabMode)
                            {
                                List<String> caller_tree = new List<String>();
                                bool error = false;
                                m_pcReadWriteCtrl.GetCallCallerTree(true,
                                                                    (ushort)aFileTreeList[iFileTreeItem].Kind,
                                                                    aFileTreeList[iFileTreeItem].ElementID,
                                                                    ref caller_tree);
                                // 事前に呼出し側がいることは確認済みなのでKind以外にも何かある
                                if (caller_tree != null && caller_tree.Count <= 2)
                                {
                                    continue;
                                }
                            }
                        }
                        // ランステップの設定
                        int runStep = 0;
                        // Program, function and their safety kinds take the default run step from
                        // the support value, 0 or 500.
                        if (TreeItemKind.Program == aFileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.Fun == aFileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.SafetyProgram == aFileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.SafetyFunFile == aFileTreeList[iFileTreeItem].Kind)
                        {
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
                        // FB kinds get a run step only in the write modes, and a macro FB always
                        // gets 0. In the other modes an FB keeps the 0 it started with.
                        if (TreeItemKind.Fb == aFileTreeList[iFileTreeItem].Kind ||
                            TreeItemKind.SafetyFbFile == aFileTreeList[iFileTreeItem].Kind)
                        {
                            if (tabMode.Write == TabMode || tabMode.MemCardWrite == TabMode)
                            {
                                // The element is looked up by the entry's ID and cast to IFbFile;
                                // its Macro flag takes precedence over the support value.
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
                                    runStep = 500;// デフォルト値
                                }                                
                            }
                        }

                        // ランステップの設定(Read,ベリファイ)
                        if (null != ParentDialog.ProgramDetail)
                        {
                            // When the program detail exists, program kinds may replace the
                            // default with a recorded run step, read from the write list or the
                            // read list depending on the mode.
                            if (TreeItemKind.Program == aFileTreeList[iFileTreeItem].Kind ||
                                TreeItemKind.SafetyProgram == aFileTreeList[iFileTreeItem].Kind)
                            {
                                List<RunItemData> runItemDataList;
                                // In the write modes a null RunWriteItemList leads to
                                // ProgramDetail.Initialize being passed to CallMethodInvoke with
                                // kind 5. The Initialize shown here builds that list only in mode
                                // 0 or 9 and only when stored items exist, so the list can still
                                // be null afterwards.
                                if (tabMode.Write == TabMode || tabMode.MemCardWrite == TabMode)
                                {
                                    if (null == ParentDialog.ProgramDetail.RunWriteItemList)
                                    {
                                        // デフォルトのランステップ数をリストに登録
                                        CallMethodInvoke(new Func<TreeGridNode, MemoryCapacityCommonCtrl, int, int, bool>(ParentDialog.ProgramDetail.Initialize), 
                                                        new Object[]{aItem, m_pcReadWriteCtrl, GetCurrentMode, 5});
                                    }
                                    runItemDataList = ParentDialog.ProgramDetail.RunWriteItemList;
                                }
                                else
                                {
                                    // The read list is prepared only in Read mode with NewReadFlag
                                    // false; in the other modes RunReadItemList is used as it is,
                                    // and it may be null.
                                    if (tabMode.Read == TabMode && false == ParentDialog.NewReadFlag && null == ParentDialog.ProgramDetail.RunReadItemList)
                                    {
                                        // デフォルトのランステップ数をリストに登録
                                        CallMethodInvoke(new Func<TreeGridNode, MemoryCapacityCommonCtrl, int, int, bool>(ParentDialog.ProgramDetail.Initialize),
                                                        new Object[]{aItem, m_pcReadWriteCtrl, GetCurrentMode, 5});
                                    }
                                    runItemDataList = ParentDialog.ProgramDetail.RunReadItemList;
                                }
                                // ランステップ記録情報がある場合
                                if (null != runItemDataList)
                                {
                                    // Each name match overwrites runStep, so with duplicate names
                                    // the last match wins. Only image index 5 or 48 takes the
                                    // recorded value, and support 4 or 5 forces it back to 0. For
                                    // example, with support 2 and image index 5, a recorded 800
                                    // gives 800; with support 4 it gives 0.
                                    for (int iRun = 0; iRun < runItemDataList.Count; iRun++)
                                    {
                                        // 名前が一致する場合のみ
                                        if (runItemDataList[iRun].FileName == (string)aItem.Nodes[iItem].Cells[(int)GridColumn.FileName].Value)
                                        {
                                            // デフォルト値は無視しランステップ記録値を設定(マクロ定義のときは0)
                                            if (5 == aItem.Nodes[iItem].ImageIndex ||
                                                48 == aItem.Nodes[iItem].ImageIndex)
                                            {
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
                            // The FB detail covers FB and function kinds, so a function's
                            // program-derived default can be replaced here; its list is prepared
                            // with kind 16.
                            if (TreeItemKind.Fb == aFileTreeList[iFileTreeItem].Kind ||
                                TreeItemKind.Fun == aFileTreeList[iFileTreeItem].Kind ||
                                TreeItemKind.SafetyFbFile == aFileTreeList[iFileTreeItem].Kind ||
                                TreeItemKind.SafetyFunFile == aFileTreeList[iFileTreeItem].Kind)
                            {
                                List<RunItemData> runItemDataList;
                                if (tabMode.Write == TabMode || tabMode.MemCardWrite == TabMode)
                                {
                                    if (null == ParentDialog.FBDetail.RunWriteItemList)
                                    {
                                        // デフォルトのランステップ数をリストに登録
                                        CallMethodInvoke(new Func<TreeGridNode, MemoryCapacityCommonCtrl, int, int, bool>(ParentDialog.FBDetail.Initialize),
                                                        new Object[] { aItem, m_pcReadWriteCtrl, GetCurrentMode, 16 });
                                    }
                                    runItemDataList = ParentDialog.FBDetail.RunWriteItemList;
                                }
                                else
                                {
                                    if (tabMode.Read == TabMode && false == ParentDialog.NewReadFlag && null == ParentDialog.FBDetail.RunReadItemList)
                                    {
                                        // デフォルトのランステップ数をリストに登録
                                        CallMethodInvoke(new Func<TreeGridNode, MemoryCapacityCommonCtrl, int, int, bool>(ParentDialog.FBDetail.Initialize),
                                                        new Object[]{aItem, m_pcReadWriteCtrl, GetCurrentMode, 16});
                                    }
                                    runItemDataList = ParentDialog.FBDetail.RunReadItemList;
                                }
                                // ランステップ記録情報がある場合
                                if (null != runItemDataList)
                                {
                                    for (int iRun = 0; iRun < runItemDataList.Count; iRun++)
                                    {
                                        // 名前が一致する場合のみ(ローダーブルパーツインスタンスは、FBと同様にする。)
                                        if (runItemDataList[iRun].FileName == (string)aItem.Nodes[iItem].Cells[(int)GridColumn.FileName].Value)
                                        {
                                            // Only image indexes 16, 36, 49 and 50 take the
                                            // recorded value; any other index keeps the default
                                            // worked out above.
                                            switch (aItem.Nodes[iItem].ImageIndex)
                                            {
                                                case 16:
                                                case 36:
                                                case 49:
                                                case 50:
                                                // デフォルト値は無視しランステップ記録値を設定(マクロ定義のときは0)
                                                runStep = runItemDataList[iRun].RunStep;
                                                if (4 == _supportPxwLabel ||
                                                    5 == _supportPxwLabel)
                                                {
                                                    runStep = 0;
                                                }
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
                        bool writeTarget = false;
                        bool verifyTarget = false;
                        // A null write or verify cell counts as unticked, and a child with neither
                        // ticked adds nothing.
                        if (aItem.Nodes[iItem].Cells[(int)GridColumn.WriteTarget].Value != null)
                        {
                            writeTarget = (bool)aItem.Nodes[iItem].Cells[(int)GridColumn.WriteTarget].Value;
                        }
                        if (aItem.Nodes[iItem].Cells[(int)GridColumn.VerifyTarget].Value != null)
                        {
                            verifyTarget = (bool)aItem.Nodes[iItem].Cells[(int)GridColumn.VerifyTarget].Value;
                        }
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
                                // This point is reached in modes other than Read, Delete,
                                // UserRead, UserDelete, MemCardRead and a sequenced verify. In
                                // those modes it is reached only when a ticked write has drive 4
                                // on both the node and the entry (or drive 0 on both with pattern
                                // 4 or 5), and a ticked verify has drive 2 on both. For example,
                                // in Read mode with write ticked, drives 4 and 4 add the file,
                                // while drives 4 and 2 skip it.
                                pcWriteFlg = true;
                                if (1 == _supportPxwLabel)
                                {
                                    // Under support value 1 the node's own name is kept and its
                                    // step size is passed as the last argument.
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
                                    string READ_WRITE_FILE_NAME = (string)aItem.Nodes[iItem].Cells[(int)GridColumn.FileName].Value;
                                    // With pattern 4 or 5, a global label init entry is written
                                    // under the fixed name "GLBLINF" instead of the node's name;
                                    // in every other case the node's name is used.
                                    if (4 == m_iRWPattern || 
                                        5 == m_iRWPattern)
                                    {
                                        if (TreeItemKind.GlobalLabelInit == aFileTreeList[iFileTreeItem].Kind)
                                        {
                                            READ_WRITE_FILE_NAME = "GLBLINF";
                                        }
                                    }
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
            // True is returned even when nothing matched or entries were skipped, so an empty list
            // means nothing was selected for the output rather than a failure.
            return true;
        }

        /// <summary>The project's CPU type, which the capacity calculations take as the CPU version.</summary>
        public int GetCpuVer()
        {
            using (EntityProvider entityProvider = new EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IElement[] projectFolder = entityProvider.FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
                // The result is the PCType of the first Project descendant, so at least one
                // Project element is expected under the "Project" root.
                return ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject)projectFolder[0]).PCType;
            }
        }
    }
}
