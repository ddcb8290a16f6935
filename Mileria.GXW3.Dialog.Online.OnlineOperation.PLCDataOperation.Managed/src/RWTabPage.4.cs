/*
 * Helpers of the PLC read/write tab page. They pick out simple-motion and unit-extension parameter
 * names, keep the check boxes of the file tree grid in step with a call-tree list, and refresh the
 * memory-capacity panels of the parent dialog. Update_Button_Click rereads the tree through
 * DispTree and handles logon and error results. On success it calls UpdateMemoryData with the
 * file-size menu switched off while that call runs. UpdateMemoryData asks m_pcReadWriteCtrl for
 * max, used and cluster values per memory area, computes a request size for the selected files in
 * write or delete modes, and writes "open/max" texts into ParentDialog's capacity arrays. The
 * value from IHWInfoProvider.GetSupportInfo(1, 26300), held in iVer, chooses units, calculation
 * helpers and early returns throughout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;

using Mileria.GXW3.Utility.Managed.Online.CommunicationOptimize;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class RWTabPage : UserControl
    {
        /// <summary>
        /// シーケンスプログラムリストかチェックする
        /// </summary>
        /// <param name="bIsProject">シーケンスプログラムリスト：true　安全プログラムリスト：false</param>
        /// <param name="strParameterName">プログラム（フォルダを含まない　"." も含まない）</param>
        /// <returns></returns>
        private bool IsMatchSimpleMotionUnitSettingName(bool bIsProject, string strParameterName)
        {
            // Looks up strParameterName by exact, case-sensitive string equality. It searches
            // m_SimpleMotionFileSeqList when bIsProject is true and m_SimpleMotionFileProList
            // otherwise. A null or empty list gives false without a search.
            bool bRet = false;
            if(true == bIsProject)
            {
                if((null == this.m_SimpleMotionFileSeqList) || (0 == this.m_SimpleMotionFileSeqList.Count))
                {
                    return false;
                }
                bRet = this.m_SimpleMotionFileSeqList.Exists((string file) =>
                {
                    return (file == strParameterName);
                });
            }
            else
            {
                if((null == this.m_SimpleMotionFileProList) || (0 == this.m_SimpleMotionFileProList.Count))
                {
                    return false;
                }
                bRet = this.m_SimpleMotionFileProList.Exists((string file) =>
                {
                    return (file == strParameterName);
                });
            }
            return bRet;
        }

        /// <summary>
        /// ユニット拡張パラメータのユニット型名になるUEXのリストを作成する
        /// </summary>
        protected void MakeUnitExParamList(List<FileTreeItemData> FileTreeList)
        {
            // Both lists are replaced with new empty ones on each call, so entries from an earlier
            // tree are dropped. With a null FileTreeList they stay empty, which
            // IsNeedCheckForUnitExParam treats as "check needed".
            this.m_listUnitExParamHeadIoForCpu = new List<string>();
            this.m_listUnitExParamHeadIoForIntelli = new List<string>();
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hw;
            (new Mileria.GXW3.ServiceBus.Managed.ServiceProvider()).ProvideService(out hw);
            // iVer decides how drive-4 names are cut down below; the same GetSupportInfo(1, 26300)
            // query is repeated in other methods of this page.
            int iVer = hw.GetSupportInfo(1, 26300);
            if(null != FileTreeList)
            {
                foreach(FileTreeItemData data in FileTreeList)
                {
                    // Only items whose Kind the controller accepts as a unit extension parameter
                    // kind are collected; the drive number then decides which list receives the
                    // shortened name.
                    if(true == m_pcReadWriteCtrl.CheckUnitExtensionParamKindAll((int)data.Kind))
                    {
                        if(4 == data.DriveNo)
                        {
                            string name = data.FileName;
                            // Drive-4 names lose every "UEX" occurrence and are then shortened.
                            // Example with FileName "UEX12345": after Replace it is "12345". With
                            // iVer 1, Substring(1, 2) gives "23"; otherwise Remove(3, 2) gives
                            // "123" and the appended "0" makes "1230". Substring needs at least 3
                            // characters and Remove at least 5, else ArgumentOutOfRangeException
                            // is thrown.
                            name = name.Replace("UEX", "");
                            if(1 == iVer)
                            {
                                name = name.Substring(1, 2);
                            }
                            else
                            {
                                name = name.Remove(3, 2) + "0";
                            }
                            this.m_listUnitExParamHeadIoForCpu.Add(name);
                        }
                        if(1 == data.DriveNo)
                        {
                            // Drive-1 names keep only the text before the first colon, e.g. "AB:C"
                            // adds "AB"; a name without a colon is added whole.
                            string[] names = data.FileName.Split(':');
                            this.m_listUnitExParamHeadIoForIntelli.Add(names[0]);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// ユニット拡張パラメータのチェック要否
        /// </summary>
        /// <param name="bIsCpu">Cpu用  true: Cpu用 false：インテリ用</param>
        /// <param name="strParamName">ユニット拡張パラメータ名（UEXtype:file）</param>
        /// <returns>true要</returns>
        private bool IsNeedCheckForUnitExParam(bool bIsCpu, string strParamName)
        {
            bool bRet = false;
            // Only element [1], the text between the first and second colon, is compared, e.g.
            // "X:0010" compares "0010". A name with no colon has one element and returns false.
            string[] strUnitEXparamArray = strParamName.Split(':');
            if(2 > strUnitEXparamArray.Length)
            {
                return bRet;
            }
            if(true == bIsCpu)
            {
                // The CPU case is compared against the Intelli list and the Intelli case against
                // the CPU list. The result is true when the name is absent from the other side's
                // list, and also when that list is null or empty.
                if((null == this.m_listUnitExParamHeadIoForIntelli) || (0 == this.m_listUnitExParamHeadIoForIntelli.Count))
                {
                    return true;
                }
                bRet = !this.m_listUnitExParamHeadIoForIntelli.Exists((string file) =>
                {
                    return (file == strUnitEXparamArray[1]);
                });
            }
            else
            {
                if((null == this.m_listUnitExParamHeadIoForCpu) || (0 == this.m_listUnitExParamHeadIoForCpu.Count))
                {
                    return true;
                }
                bRet = !this.m_listUnitExParamHeadIoForCpu.Exists((string file) =>
                {
                    return (file == strUnitEXparamArray[1]);
                });
            }
            return bRet;
        }

        /// <summary>
        /// RD77GF以外かチェックする
        /// </summary>
        /// <param name="treeItemKind">ＩＭＧリストの種別</param>
        /// <param name="strParameterName">パラメーター名</param>
        /// <returns></returns>
        private bool IsNotRD77GFnModule(int treeItemKind, string strParameterName)
        {
            bool bRet = false;

            if(null != strParameterName)
            {
                // True only for kind 37 with a name not containing "RD77GF"; a null name or any
                // other kind gives false.
                bRet = (37 == treeItemKind
                        && (-1 == strParameterName.IndexOf("RD77GF")));
            }
            return bRet;
        }

        /// <summary>
        /// 参照情報の変更と再取得を行います
        /// </summary>
        protected virtual bool CheckCallCallerTreeDataRead(int nIndex, bool bCheck, List<String> CallTreeList, ref List<String> AddCallTreeList, Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopList)
        {
            // Virtual entry point so a derived page can replace the behaviour; this one forwards
            // every argument unchanged to CheckCallCallerTreeDataReadSub.
            return this.CheckCallCallerTreeDataReadSub(nIndex, bCheck, CallTreeList, ref AddCallTreeList, LoopList);
        }

        /// <summary>
        /// 参照情報の変更・再取得を行います：本体
        /// </summary>
        protected bool CheckCallCallerTreeDataReadSub(int nIndex, bool bCheck, List<String> CallTreeList, ref List<String> AddCallTreeList, Dictionary<TreeItemKind, Queue<FolderFilePair>> LoopList)
        {
            bool bRet = false;

            // Maps a file-style key to each second-level grid node that has a value in column
            // nIndex, so CallTreeList entries can be found by name. Only children of program,
            // FB/FUN, global label and parameter folders are added.
            Dictionary<string, AdvancedDataGridView.TreeGridNode> dicNode = new Dictionary<string, AdvancedDataGridView.TreeGridNode>();
            foreach (AdvancedDataGridView.TreeGridNode nd1 in GridData.Nodes[0].Nodes)
            {
                foreach (AdvancedDataGridView.TreeGridNode nd2 in nd1.Nodes)
                {
                    TreeItemKind pNodeKind = (TreeItemKind)nd1.ImageIndex;
                    TreeItemKind nodeKind = (TreeItemKind)nd2.ImageIndex;
                    // A null cell in column nIndex means the node shows no check box for this
                    // operation, so it is left out of the map and cannot be toggled.
                    if (nd2.Cells[nIndex].Value == null)
                    {
                        continue;
                    }
                    string strFileName = "";

                    if (TreeItemKind.ProgramFolder == pNodeKind) // （親フォルダ＝プログラム）
                    {
                        // Column 1 holds the node's display name. Program children get ".PRG", or
                        // ".SPG" for a safety program, e.g. "MAIN" becomes "MAIN.PRG".
                        strFileName = (nd2.Cells[1].Value).ToString() + ".PRG";
                        if (TreeItemKind.SafetyProgram == nodeKind)
                        {
                            strFileName = (nd2.Cells[1].Value).ToString() + ".SPG";
                        }
                    }
                    else if (TreeItemKind.FBFUNFolder == pNodeKind) // （親フォルダ＝FB/FUN）
                    {
                        // FB/FUN children get ".PFB"; safety FB and safety FUN files get ".SPB"
                        // instead.
                        strFileName = (nd2.Cells[1].Value).ToString() + ".PFB";
                        if (TreeItemKind.SafetyFbFile == nodeKind || TreeItemKind.SafetyFunFile == nodeKind)
                        {
                            strFileName = (nd2.Cells[1].Value).ToString() + ".SPB";
                        }
                    }
                    else if (TreeItemKind.GlobalLabelFolder == pNodeKind)
                    {
                        if (TreeItemKind.GlobalLabel == nodeKind) // グローバルラベル
                        {
                            // Global label nodes are keyed by fixed folder names rather than a
                            // file name; any other kind under this folder is skipped.
                            strFileName = "GlobalLabelFolder";
                        }
                        else if (TreeItemKind.SafetyGlobalLabel == nodeKind) // グローバル標準局所ラベル
                        {
                            strFileName = "SafetyGlobalLabelFolder";
                        }
                        else if (TreeItemKind.SafetyCommonGlobalLabel == nodeKind) // 安全グローバルラベル
                        {
                            strFileName = "SafetyCommonGlobalLabelFolder";
                        }
                        else
                        {
                            continue;
                        }

                    }
                    else if (TreeItemKind.ParamFolder == pNodeKind)
                    {
                        if (TreeItemKind.UnitParameter == nodeKind) // ユニットパラメータ
                        {
                            // Standard and safety variants share one key ("UnitParameter" here,
                            // "SystemParameter" below), so a call-tree entry with that key reaches
                            // whichever node holds it.
                            strFileName = "UnitParameter";
                        }
                        else if (TreeItemKind.SafetyUnitParameter == nodeKind) // セーフティ設定
                        {
                            strFileName = "UnitParameter";
                        }
                        else if (TreeItemKind.SystemParameter == nodeKind) // システム設定
                        {
                            strFileName = "SystemParameter";
                        }
                        else if (TreeItemKind.SafetySystemParameter == nodeKind) // 安全システム設定
                        {
                            strFileName = "SystemParameter";
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }

                    // Each key may be added only once: Dictionary.Add raises ArgumentException on
                    // a repeated key.
                    dicNode.Add(strFileName, nd2);
                }
            }

            // CallTreeList is walked in order. An empty list does nothing, since CallTreeList[0]
            // is only read inside the loop.
            foreach (string callTreeItem in CallTreeList)
            {
                // Entries equal to the first element are copied into AddCallTreeList and are not
                // toggled; the caller must pass a non-null AddCallTreeList.
                if (callTreeItem == CallTreeList[0])
                {
                    AddCallTreeList.Add(callTreeItem);
                    continue;
                }

                AdvancedDataGridView.TreeGridNode resultData;
                // The "Project" entry is skipped, as are names with no matching grid node and
                // nodes whose cell in column nIndex is empty.
                if ("Project" == callTreeItem)
                {
                    continue;
                }

                if (!dicNode.TryGetValue(callTreeItem, out resultData))
                {
                    continue;
                }

                if (resultData.Cells[nIndex].Value == null)
                {
                    continue;
                }

                // Only nodes whose check state differs from bCheck are changed. The cell value is
                // cast to bool, so it must hold a boolean. After ChangeCheckState toggles the
                // node, the controller is asked for the node's call tree, and FixedConditionCheck
                // runs on the node with LoopList passed through.
                if (bCheck != (bool)resultData.Cells[nIndex].Value)
                {
                    ChangeCheckState(nIndex, resultData);

                    List<String> tmplist = new List<string>();
                    m_pcReadWriteCtrl.GetCallCallerTreeRead(callTreeItem,
                        (ushort)resultData.ImageIndex, ref tmplist);

                    FixedConditionCheck(nIndex, resultData, LoopList);
                }
            }

            return bRet;
        }

        protected virtual void Update_Button_Click(object sender, EventArgs e)
        {
            // The CommunicationOptimize scope covers both DispTree calls and the memory update,
            // and is disposed on every return path, including the early ones.
            using (CommunicationOptimize co = new CommunicationOptimize())
            {
                Dictionary<int, ReadPLCFileTreeViewData> allMacrosName = new Dictionary<int, ReadPLCFileTreeViewData>();
                // DispTree(true, ...) rereads the tree with allMacrosName, which is later handed
                // to UpdateMemoryData. Its int result is treated as a PLCOpeResult, with 0 meaning
                // success.
                PLCOpeResult retCode = (PLCOpeResult)DispTree(true, allMacrosName);

                uint errCode = 0;
                // On a user-authentication logon error, the message is shown and the logon dialog
                // opened. DispTree is retried once if the dialog returns 0; any other dialog
                // result ends the handler. A failing retry falls through to the error display
                // below.
                if (m_pcReadWriteCtrl.IsUserAuthenticattionLogoneError((uint)retCode))
                {
                    m_pcReadWriteCtrl.ShowNaviErrorMessage((uint)retCode, this.Handle);
                    errCode = this.ShowUserAuthLogonDlgToPLC();
                    if (0 == errCode)
                    {
                        //ユーザー名とパスワードを入力して、はい、使用しないを押した場合
                        retCode = (PLCOpeResult)DispTree(true, allMacrosName);
                    }
                    else
                    {
                        return;
                    }
                }

                if ((int)retCode != 0)
                {
                    // Memory card reads map three result codes to specific messages: unsupported
                    // file, different CPU and call-tree read failure. Next the controller's D-navi
                    // memory card text is tried, and only then the generic navi error. Other tab
                    // modes show the generic navi error directly.
                    if (tabMode.MemCardRead == this.TabMode)
                    {
                        //メモリカードから読出ししようとしてさらに、エラーのケースを考える
                        string strDNaviErrorMsg = "";
                        if (PLCOpeResult.PcOpe_NoSupportFile == retCode)
                        {
                            // 非対応ファイルが見つかった場合  
                            this.m_pcReadWriteCtrl.ShowMessage
                            ((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)3000115, (IWin32Window)null);
                        }
                        else if (PLCOpeResult.PcOpe_CPUTypeError == retCode)
                        {
                            // CPUが異なる場合
                            m_pcReadWriteCtrl.ShowMessage
                            ((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)3000117, (IWin32Window)null);
                        }
                        else if (PLCOpeResult.PcOpe_FailReadCallTree == retCode)
                        {
                            //待機状態で読む必要のあるファイルがなかった
                            m_pcReadWriteCtrl.ShowMessage
                            ((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)3000064, (IWin32Window)null);
                        }
                        else if (m_pcReadWriteCtrl.DispDNaviMemCardError((uint)retCode, ref strDNaviErrorMsg))
                        {// メモリカードの D ナビエラーは D ナビオペレータ側にメッセージ表示する。
                            m_pcReadWriteCtrl.ShowMessage(strDNaviErrorMsg);
                        }
                        else
                        {
                            // 読出せるプログラムがないなどの場合
                            m_pcReadWriteCtrl.ShowNaviErrorMessage((uint)retCode, this.Handle);
                        }
                    }
                    else
                    {
                        m_pcReadWriteCtrl.ShowNaviErrorMessage((uint)retCode, this.Handle);
                    }
                }
                else if ((int)retCode == 0)
                {
                    //最大容量の計算とか
                    Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hw;
                    (new Mileria.GXW3.ServiceBus.Managed.ServiceProvider()).ProvideService(out hw);
                    int iVer = hw.GetSupportInfo(1, 26300);

                    // With iVer 1, user-data tabs stop here without a memory update, matching the
                    // same early return inside UpdateMemoryData.
                    if (tabMode.UserWrite == this.TabMode || tabMode.UserRead == this.TabMode ||
                        tabMode.UserDelete == this.TabMode)
                    {
                        if (1 == iVer)
                        {
                            return;
                        }
                    }
                    // The file-size menu check is cleared while UpdateMemoryData runs, so it
                    // neither reruns DispTree through the read tabs nor computes request sizes.
                    // Only max, used and open values are refreshed. The user's setting is restored
                    // afterwards.
                    bool bShowSize = ParentDialog.m_ToolStripMenuItem_FileSize.Checked;
                    ParentDialog.m_ToolStripMenuItem_FileSize.Checked = false;
                    this.UpdateMemoryData(allMacrosName);
                    ParentDialog.m_ToolStripMenuItem_FileSize.Checked = bShowSize;
                }
            }
        }

        /// <summary>
        /// メモリ容量の表示を更新する
        /// </summary>
        public void UpdateMemoryData()
        {
            // Overload for callers without file data: a new empty dictionary is passed to the
            // detailed overload.
            using (GXTrace<TracePLCDialong>.TraceIO(() => "UpdateMemoryData()"))
            {
                Dictionary<int, ReadPLCFileTreeViewData> plcFileList = new Dictionary<int, ReadPLCFileTreeViewData>();
                this.UpdateMemoryData(plcFileList);
            }
        }

        /// <summary>
        /// メモリ容量の表示を更新する
        /// </summary>
        /// <param name="plcFileList">PLC内のファイル情報</param>
        public void UpdateMemoryData(Dictionary<int, ReadPLCFileTreeViewData> plcFileList)
        {
            // The trace line shows the dictionary's entry count, or "null" when no dictionary is
            // given.
            using (GXTrace<TracePLCDialong>.TraceIO(
                () => string.Format("UpdateMemoryData({0})"
                                , ((null != plcFileList) ? plcFileList.Count.ToString() : "null"))))
            {
                // メモリカードは対象外
                if (tabMode.MemCardWrite == this.TabMode || tabMode.MemCardRead == this.TabMode)
                {
                    return;
                }

                Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hw;
                (new Mileria.GXW3.ServiceBus.Managed.ServiceProvider()).ProvideService(out hw);
                int iVer = hw.GetSupportInfo(1, 26300);
                // With iVer 1 the user-data tabs are left untouched, so their capacity panels keep
                // their previous values.
                if (1 == iVer)
                {
                    if (tabMode.UserRead == this.TabMode || tabMode.UserWrite == this.TabMode ||
                        tabMode.UserDelete == this.TabMode)
                    {
                        return;
                    }
                }

                // Per-update size fields are reset before the calculation helpers run, and the CIP
                // safety state is set back to Unacquired.
                this.m_SourceinfoSize = 0;
                this.m_CallTreeSize = 0;
                this.m_CipSafetyUsedSystem = UnitUsedInSystem.Unacquired;

                // Step-based calculation is on only for iVer 1 and is passed to the program-memory
                // request helpers.
                bool bStepCalcMode = false;
                if (1 == iVer)
                {
                    bStepCalcMode = true;
                }

                string strOpenCapacity = "";
                string strMaxCapacity = "";
                long lRequestCapacity = 0;
                PLCDataOperationCommonCtrl.MemoryDataContainer memoryData = null;

                // The SD area and ready flags are copied into the controller's fields before the
                // capacity query runs.
                m_pcReadWriteCtrl.m_bAreaSD = this.m_bArea;
                m_pcReadWriteCtrl.m_bReadySD = this.m_bReady;
                if (1 == iVer)
                {
                    // iVer 1 uses the SD variant of the query. Both go through CallMethodInvoke
                    // and return a MemoryDataContainer whose listCapacity holds, per area, [max,
                    // used, cluster size].
                    memoryData = (PLCDataOperationCommonCtrl.MemoryDataContainer)CallMethodInvoke(
                        new Func<PLCDataOperationCommonCtrl.MemoryDataContainer>(m_pcReadWriteCtrl.GetMemoryDataExSD), new object[0]);
                }
                else
                {
                    memoryData = (PLCDataOperationCommonCtrl.MemoryDataContainer)CallMethodInvoke(
                        new Func<PLCDataOperationCommonCtrl.MemoryDataContainer>(m_pcReadWriteCtrl.GetMemoryDataEx), new object[0]);
                }

                // A null listCapacity means the query failed: iReturnCode is shown as a navi error
                // and no panel is updated. The container itself is dereferenced, so it must not be
                // null.
                if (null == memoryData.listCapacity)
                {
                    m_pcReadWriteCtrl.ShowNaviErrorMessage(memoryData.iReturnCode, this.Handle);
                    return;
                }

                bool bShowSize = ParentDialog.m_ToolStripMenuItem_FileSize.Checked;
                // When the dialog is not in a new-read state and file sizes are shown, the tree is
                // first refreshed with plcFileList. Program modes use the Read tab and user-data
                // modes the UserDataRead tab, before file lists are taken from plcFileList.
                if (false == ParentDialog.NewReadFlag)
                {
                    if (true == bShowSize)
                    {
                        if (tabMode.Read == this.TabMode || tabMode.Write == this.TabMode ||
                            tabMode.Verify == this.TabMode || tabMode.Delete == this.TabMode)
                        {
                            ParentDialog.GetRWTabPage(Mode.Read).DispTree(false, plcFileList);
                        }
                        if (tabMode.UserRead == this.TabMode || tabMode.UserWrite == this.TabMode ||
                            tabMode.UserDelete == this.TabMode)
                        {
                            ParentDialog.GetRWTabPage(Mode.UserDataRead).DispTree(false, plcFileList);
                        }
                    }
                }

                ReadPLCFileTreeViewData fileListDrive0 = null;
                ReadPLCFileTreeViewData fileListDrive4 = null;
                // Drive 0 and drive 4 file lists are fetched only when file sizes are shown, and
                // the request calculations below run under the same condition.
                if (true == bShowSize)
                {
                    fileListDrive0 = GetPLCFileListEx(0, plcFileList);
                    fileListDrive4 = GetPLCFileListEx(4, plcFileList);
                }

                // Four summary rows, indexed by i. For iVer 1, row 0 is stored halved and labelled
                // with string 2000505. Every other row is divided by 1024, truncating, and
                // labelled with string 2000108.
                for (int i = 0; i < 4; i++)
                {
                    long lMax = (long)memoryData.listCapacity[i][0];
                    long lUsed = (long)memoryData.listCapacity[i][1];
                    long lCluster = (long)memoryData.listCapacity[i][2];

                    if (1 == iVer && 0 == i)
                    {
                        ParentDialog.selectMemoryCapacityArray[i].MaxCapacity = lMax / 2;
                        ParentDialog.selectMemoryCapacityArray[i].UsedCapacity = lUsed / 2;
                    }
                    else
                    {
                        ParentDialog.selectMemoryCapacityArray[i].MaxCapacity = lMax / 1024;
                        ParentDialog.selectMemoryCapacityArray[i].UsedCapacity = lUsed / 1024;
                    }

                    if (true == bShowSize)
                    {
                        // Write modes: row 0 uses the step-aware CalcRequestCapacity for iVer 1
                        // and CalcRequestCapacityForProgramMemory otherwise. Rows 1 to 3 use
                        // CalcRequestCapacity with step mode off. All of them read the drive 0
                        // list.
                        if (tabMode.Write == this.TabMode || tabMode.UserWrite == this.TabMode)
                        {
                            if (0 == i)
                            {
                                if (1 == iVer)
                                {
                                    lRequestCapacity = CalcRequestCapacity(fileListDrive0.FileList, i, plcFileList, lCluster, bStepCalcMode);
                                }
                                else
                                {
                                    lRequestCapacity = CalcRequestCapacityForProgramMemory(fileListDrive0.FileList, lCluster, bStepCalcMode);
                                }
                            }
                            else
                            {
                                lRequestCapacity = CalcRequestCapacity(fileListDrive0.FileList, i, plcFileList, lCluster, false);
                            }
                        }
                        else if (tabMode.Delete == this.TabMode || tabMode.UserDelete == this.TabMode)
                        {
                            // Delete modes: row 0 uses the M2G formula for iVer 4 or 5 and the
                            // program-memory delete estimate otherwise. Rows 1 to 3 use
                            // CalcDeleteCapacity with the drive 4 list. Read and Verify leave
                            // lRequestCapacity at 0.
                            if (0 == i)
                            {
                                if (4 == iVer || 5 == iVer)
                                {
                                    lRequestCapacity = CalcDeleteCapacityForProgramMemoryM2G(lCluster, fileListDrive0.FileList);
                                }
                                else
                                {
                                    lRequestCapacity = CalcDeleteCapacityForProgramMemory(lCluster, bStepCalcMode);
                                }
                            }
                            else
                            {
                                lRequestCapacity = CalcDeleteCapacity(i, lCluster, fileListDrive4.FileList);
                            }
                        }
                    }

                    // The row index becomes a drive index that skips 1: rows 0, 1, 2, 3 give 0, 2,
                    // 3, 4, which is passed to RequestCapacityClasterSize.
                    int nDriveIndex = i;
                    if (0 < i)
                    {
                        nDriveIndex++;
                    }

                    // For iVer 1 row 0 the request is stored as computed. Other rows pass it
                    // through RequestCapacityClasterSize, then divide by 1024 rounding up: 2050
                    // gives 2 with a remainder, so 3, while 2048 gives exactly 2.
                    if (1 == iVer && 0 == i)
                    {
                        ParentDialog.selectMemoryCapacityArray[i].RequestCapacity = lRequestCapacity;
                    }
                    else
                    {
                        long lRequestSize = RequestCapacityClasterSize(nDriveIndex, lRequestCapacity, lCluster);
                        if (0 == lRequestSize % 1024)
                        {
                            ParentDialog.selectMemoryCapacityArray[i].RequestCapacity = lRequestSize / 1024;
                        }
                        else
                        {
                            ParentDialog.selectMemoryCapacityArray[i].RequestCapacity = lRequestSize / 1024 + 1;
                        }
                    }

                    // 空き容量
                    if (lMax >= lUsed + lRequestCapacity)
                    {
                        if (1 == iVer && 0 == i)
                        {
                            // For iVer 1 row 0 the request, which is in the halved unit, is
                            // doubled to the raw unit of lMax and lUsed. The result goes through
                            // RequestCapacityClasterSize and is halved back for display.
                            strOpenCapacity = (RequestCapacityClasterSize(nDriveIndex, (lMax - lUsed) - lRequestCapacity * 2, lCluster) / 2).ToString();
                        }
                        else
                        {
                            // Other rows subtract the cluster-adjusted request from lMax minus
                            // lUsed and divide by 1024, truncating.
                            strOpenCapacity = (((lMax - lUsed) - RequestCapacityClasterSize(nDriveIndex, lRequestCapacity, lCluster)) / 1024).ToString();
                        }
                    }
                    else if (1 == iVer && 0 == i)
                    {
                        strOpenCapacity = "-" + (RequestCapacityClasterSize(nDriveIndex, lUsed + lRequestCapacity * 2 - lMax, lCluster) / 2).ToString();
                    }
                    else
                    {
                        // The shortfall is rounded up to whole 1024 units and shown with a minus:
                        // 3000 gives 2 with a remainder, so "-3".
                        long lOverSize = RequestCapacityClasterSize(nDriveIndex, lRequestCapacity + lUsed - lMax, lCluster);
                        if (0 == lOverSize % 1024)
                        {
                            strOpenCapacity = "-" + (lOverSize / 1024).ToString();
                        }
                        else
                        {
                            strOpenCapacity = "-" + (1 + lOverSize / 1024).ToString();
                        }
                    }

                    if (1 == iVer && 0 == i)
                    {
                        strMaxCapacity = ParentDialog.selectMemoryCapacityArray[i].MaxCapacity.ToString()
                                       + m_pcReadWriteCtrl.GetString((GXW3StringID)2000505);
                    }
                    else
                    {
                        strMaxCapacity = ParentDialog.selectMemoryCapacityArray[i].MaxCapacity.ToString()
                                       + m_pcReadWriteCtrl.GetString((GXW3StringID)2000108);
                    }
                    // The combined text has the form open, slash, max and unit string, e.g.
                    // "-3/100" followed by the unit. It is passed to SetUseOpenCapacity through
                    // CallMethodInvoke.
                    CallMethodInvoke(new Func<string, bool>(ParentDialog.selectMemoryCapacityArray[i].SetUseOpenCapacity),
                                     new object[] { strOpenCapacity + "/" + strMaxCapacity });

                    if (1 == iVer)
                    {
                        // For iVer 1 the open value is also kept as a number; "-3" parses to -3,
                        // and text that does not parse gives 0.
                        long lOpenCapacity = 0;
                        if (false == long.TryParse(strOpenCapacity, out lOpenCapacity))
                        {
                            lOpenCapacity = 0;
                        }
                        ParentDialog.selectMemoryCapacityArray[i].CalcResultOpenCapacity = lOpenCapacity;
                    }
                    CallMethodInvoke(new Action(ParentDialog.selectMemoryCapacityArray[i].UpdateView), new object[0]);
                }

                if (1 == iVer)
                {
                    // 詳細表示
                    PLCDataOperationCommonCtrl.MemoryDataContainer detailData = (PLCDataOperationCommonCtrl.MemoryDataContainer)CallMethodInvoke(
                        new Func<bool, bool, PLCDataOperationCommonCtrl.MemoryDataContainer>(m_pcReadWriteCtrl.GetMemoryDataExDtl),
                        new object[] { this.m_bArea, this.m_bReady });
                    // A second query with the area and ready flags returns eight detail rows of
                    // [max, used, cluster]. A null listCapacity shows the error and returns, after
                    // the summary rows are already updated.
                    if (null == detailData.listCapacity)
                    {
                        m_pcReadWriteCtrl.ShowNaviErrorMessage(detailData.iReturnCode, this.Handle);
                        return;
                    }

                    List<ulong[]> listDetailCapacity = detailData.listCapacity;
                    for (int j = 0; j < 8; j++)
                    {
                        long lMax = (long)listDetailCapacity[j][0];
                        long lUsed = (long)listDetailCapacity[j][1];
                        long lCluster = (long)listDetailCapacity[j][2];

                        ParentDialog.selectMemoryCapacityArrayDtl[j].MaxCapacity = lMax / 1024;
                        ParentDialog.selectMemoryCapacityArrayDtl[j].UsedCapacity = lUsed / 1024;

                        // The request is reset for each detail row. Only Write, UserWrite and
                        // Delete compute one here; UserDelete keeps 0.
                        lRequestCapacity = 0;
                        if (true == bShowSize)
                        {
                            if (tabMode.Write == this.TabMode || tabMode.UserWrite == this.TabMode)
                            {
                                lRequestCapacity = CalcRequestCapacityDtl(fileListDrive0.FileList, j, plcFileList, lCluster);
                            }
                            else if (tabMode.Delete == this.TabMode)
                            {
                                // The detail program-memory row in Delete mode uses the delete
                                // estimate with step mode off; the other detail rows use
                                // CalcDeleteCapacityDtl with the drive 0 list.
                                if (0 == j)
                                {
                                    lRequestCapacity = CalcDeleteCapacityForProgramMemory(lCluster, false);
                                }
                                else
                                {
                                    lRequestCapacity = CalcDeleteCapacityDtl(fileListDrive0.FileList, j, plcFileList, lCluster);
                                }
                            }
                        }
                        // Detail rows store the request both truncated to 1024 units and in full.
                        // Unlike the summary rows, the request is not rounded up or passed through
                        // the cluster helper here.
                        ParentDialog.selectMemoryCapacityArrayDtl[j].RequestCapacity = lRequestCapacity / 1024;
                        ParentDialog.selectMemoryCapacityArrayDtl[j].RequestCapacityByte = lRequestCapacity;

                        // The same index mapping as above skips 1: rows 0 to 7 give drive indexes
                        // 0 and 2 to 8.
                        int nDriveIndex = j;
                        if (0 < j)
                        {
                            nDriveIndex++;
                        }

                        if (lMax >= lUsed + lRequestCapacity)
                        {
                            // Open capacity goes through RequestCapacityClasterSizeDtl, which
                            // takes no cluster size, then is truncated to 1024 units; a shortfall
                            // gets a leading minus.
                            strOpenCapacity = (RequestCapacityClasterSizeDtl(nDriveIndex, (lMax - lUsed) - lRequestCapacity) / 1024).ToString();
                        }
                        else
                        {
                            strOpenCapacity = "-" + (RequestCapacityClasterSizeDtl(nDriveIndex, lUsed + lRequestCapacity - lMax) / 1024).ToString();
                        }

                        strMaxCapacity = ParentDialog.selectMemoryCapacityArrayDtl[j].MaxCapacity.ToString()
                                       + m_pcReadWriteCtrl.GetString((GXW3StringID)2000108);
                        // UseOpenCapacity is assigned directly; only the view refresh goes through
                        // CallMethodInvoke.
                        ParentDialog.selectMemoryCapacityArrayDtl[j].UseOpenCapacity = strOpenCapacity + "/" + strMaxCapacity;

                        long lOpenCapacity = 0;
                        if (false == long.TryParse(strOpenCapacity, out lOpenCapacity))
                        {
                            lOpenCapacity = 0;
                        }
                        ParentDialog.selectMemoryCapacityArrayDtl[j].CalcResultOpenCapacity = lOpenCapacity;

                        CallMethodInvoke(new Action(ParentDialog.selectMemoryCapacityArrayDtl[j].UpdateView), new object[0]);
                    }
                }
            }
        }

        /// <summary>
        /// プログラムメモリ領域を書き込んだサイズを計算
        /// </summary>
        /// <returns></returns>
        private long CalcRequestCapacityForProgramMemory(
            List<ReadPLCFileData> FileListOnPrgMemory, long lClusterSize, bool bStepCalcMode = false)
        {
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hw;
            (new Mileria.GXW3.ServiceBus.Managed.ServiceProvider()).ProvideService(out hw);
            int iVer = hw.GetSupportInfo(1, 26300);

            // A null file list falls back to an estimate made without file data. Otherwise iVer 4
            // or 5 selects the M2G formula and other values the per-file calculation.
            // UpdateMemoryData calls this only for summary row 0 in write modes when iVer is not
            // 1.
            if (null != FileListOnPrgMemory)
            {
                if (4 == iVer || 5 == iVer)
                {  //ver4/5の計算式
                    return GetCapacityPrgMemoryFromFileListM2G(FileListOnPrgMemory, lClusterSize, bStepCalcMode);
                }
                else
                {
                    //ファイル情報の充足率から計算
                    return GetCapacityPrgMemoryFromFileList(FileListOnPrgMemory, lClusterSize, bStepCalcMode);
                }
            }
            else
            {
                //ファイル情報を元にした予測値（ファイル情報取得に失敗した場合の処理）
                return GetCapacityPrgMemoryFromNoFileList(lClusterSize, bStepCalcMode);
            }
        }
        /// <summary>
        /// Sums, over the program-memory nodes of the grid, the size the checked drive-4 items
        /// would take minus the size their same-named files already use in FileListOnPrgMemory. The
        /// result is negative when less would be written than is stored. FileListOnPrgMemory is
        /// searched directly, so it must not be null.
        /// </summary>
        private long GetCapacityPrgMemoryFromFileList(List<ReadPLCFileData> FileListOnPrgMemory, long lClusterSize, bool bStepCalcMode = false)
        {
            using (GXTraceIO logFnc = GXTrace<TracePLCDialong>.TraceIO(
                () => string.Format("GetCapacityPrgMemoryFromFileList(ファイル数:{0},{1})"
                                , ((((FileListOnPrgMemory)) != null) ? (((FileListOnPrgMemory)).Count).ToString() : "null")
                                , bStepCalcMode ) ))
            {

                long writeSizeOnPrgMemory = 0;//プログラム領域の使用量(byte)
                long RequestCapacityTotal = 0;//書き込みファイルサイズ-書き込み済みのファイルサイズ(byte)
                // SetResult is given a lambda over RequestCapacityTotal rather than its current
                // value of 0.
                logFnc.SetResult(() => RequestCapacityTotal);

                List<PcReadWriteItemData> pcRWItemDatas = new List<PcReadWriteItemData>();
                for (int j = 0; j < this.GridData.Nodes[0].Nodes.Count; j++)
                {
                    // プログラム領域の使用量(byte)
                    if ( 4 == this.GridData.Nodes[0].Nodes[j].ImageIndex||
                        15 == this.GridData.Nodes[0].Nodes[j].ImageIndex)
                    {
                        pcRWItemDatas.Clear();
                        CreateFileTreeInfo(this.FileTreeList, this.GridData.Nodes[0].Nodes[j],
                           pcRWItemDatas, false, false);

                        long writtenFileCapacity = 0; //書き込み済みのファイルサイズ
                        long writingFileCapacity = 0; //書き込むファイルサイズ
                        foreach (PcReadWriteItemData pcRWItemData in pcRWItemDatas)
                        {
                            // Only checked items on drive 4 are counted; unchecked items are still
                            // traced below with the node's running totals.
                            if (pcRWItemData.Cheked && 4 == pcRWItemData.DriveNo)
                            {
                                // A "SlibFbFile" item of kind 16 is skipped when its call tree has
                                // at most two entries; a null list does not skip it.
                                if (pcRWItemData.FileName.Equals("SlibFbFile") && 16 == pcRWItemData.Kind)
                                {
                                    List<String> CallTreeList = new List<string>();
                                    bool bDmy = false;
                                    m_pcReadWriteCtrl.GetCallCallerTree(true, (ushort)pcRWItemData.Kind,
                                            pcRWItemData.ElementID, ref CallTreeList, ref bDmy);
                                    if ((null != CallTreeList) &&
                                    (CallTreeList.Count <= 2))
                                    {
                                        continue;
                                    }
                                }

                                // 書き込み済みのファイルサイズを取得 
                                int nFileLengthver = m_pcReadWriteCtrl.GetFileDataSizeVer();
                                // A file-size version of 2 is resolved per item: kinds 48, 49 and
                                // 50 use the single-match lookup (0), and every other kind uses
                                // the two-match lookup (1).
                                if (2 == nFileLengthver)
                                {
                                    // 参照情報データ,従来参照情報データ、照合・差分照合参照情報データ以外
                                    if ((48 == pcRWItemData.Kind) || (49 == pcRWItemData.Kind) || (50 == pcRWItemData.Kind))
                                    {
                                        nFileLengthver = 0;
                                    }
                                    else
                                    {
                                        nFileLengthver = 1;
                                    }
                                }

                                if (nFileLengthver == 0)
                                {
                                    // Names are matched case-insensitively by upper-casing both
                                    // sides with GXW3CultureInfo.CurrentCulture. Only the first
                                    // match is counted, after RequestCapacityClasterSize for drive
                                    // 0.
                                    ReadPLCFileData data = FileListOnPrgMemory.Find(findData => findData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(pcRWItemData.FileName.ToUpper(GXW3CultureInfo.CurrentCulture)));
                                    if (null != data)
                                    {
                                        writtenFileCapacity += RequestCapacityClasterSize(0, data.lFileSize, lClusterSize);
                                    }
                                }
                                else
                                {
                                    // In the other lookup a file may be stored as two entries, so
                                    // the first two matches are both counted and any further
                                    // matches are ignored.
                                    List<ReadPLCFileData> lstData = FileListOnPrgMemory.FindAll(findData => findData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(pcRWItemData.FileName.ToUpper(GXW3CultureInfo.CurrentCulture)));
                                    if (0 < lstData.Count)
                                    {
                                        ReadPLCFileData data = lstData[0];
                                        if (null != data)
                                        {
                                            writtenFileCapacity += RequestCapacityClasterSize(0, data.lFileSize, lClusterSize);
                                        }
                                        if (1 < lstData.Count)
                                        {
                                            data = lstData[1];//1000を超えた場合
                                            if (null != data)
                                            {
                                                writtenFileCapacity += RequestCapacityClasterSize(0, data.lFileSize, lClusterSize);
                                            }
                                        }
                                    }
                                }

                                ulong head = 0;
                                ulong middle = 0;
                                ulong footer = 0;
                                ulong realCodeSize = 0;

                                // The controller returns head, middle, footer and realCodeSize for
                                // the item's ElementID; the size to write is derived from head,
                                // middle and the item's RunStep.
                                m_pcReadWriteCtrl.ReadBinaryFromProgramMidCode(pcRWItemData.ElementID, out head, out middle, out footer, out realCodeSize);

                                if (bStepCalcMode)//新方式
                                {
                                    // Step mode takes middle minus 18, clamped at 0: middle 100
                                    // gives 82 and middle 10 gives 0. The value replaces the
                                    // previous item's size and is then added to
                                    // writingFileCapacity.
                                    writeSizeOnPrgMemory = (long)middle - 18;
                                    if (0 > writeSizeOnPrgMemory)
                                    {
                                        writeSizeOnPrgMemory = 0;
                                    }
                                }
                                else
                                {//旧方式
                                    // Old mode passes head, and middle plus four per run step,
                                    // each through RequestCapacityClasterSize for drive 0. For
                                    // example, RunStep 50 adds 200 to middle before that call.
                                    ulong ulStepSize = (ulong)pcRWItemData.RunStep * 4;
                                    writeSizeOnPrgMemory = RequestCapacityClasterSize(0, (long)head, lClusterSize);
                                    writeSizeOnPrgMemory += RequestCapacityClasterSize(0, (long)(middle + ulStepSize), lClusterSize);
                                }
                                writingFileCapacity += writeSizeOnPrgMemory;
                            }

                            GXTrace<TracePLCDialong>.Trace(() => {
                                return string.Format("ファイル名:{0} ファイルタイプ:{1} 書込むサイズ:{2}[byte] 書き込まれているサイズ:{3}[byte]",
                                                     pcRWItemData.FileName, pcRWItemData.Kind, writingFileCapacity, writtenFileCapacity);
                            });
                        }

                        // Each node adds its writing size minus its written size; a node whose new
                        // items are smaller than what is stored lowers the total.
                        RequestCapacityTotal += (writingFileCapacity - writtenFileCapacity);
                    }
                }
                return RequestCapacityTotal;
            }
        }
    }
}
