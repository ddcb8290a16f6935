/*
 * Part of the RWTabPage control that checks, filters and reorders the lists of project items to be
 * read from or written to the PLC. Item lists come in from the caller; some methods compare them
 * with the project entity tree from EntityProvider, and others rebuild the list so items are
 * grouped by TreeItemKind in a fixed order. Several checks call the shared m_pcReadWriteCtrl
 * controller for call/caller trees, message strings, the data version check and the logon dialog.
 * When a function-block instance rebuild may be needed, the user is asked through
 * PLCDataOperationMessage. Both ordering methods read a support value from the hardware info
 * provider, and that value decides whether items of kind 7 and 8 get their own place in the order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

using AdvancedDataGridView;

using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.ServiceBus.Managed;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    using Mileria.GXW3.ServiceBus.Managed.Dialog;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;

    public partial class RWTabPage : UserControl
    {
        #region CallCompleteAllRequests
        /// <summary>
        /// 書き込みコントローラの全要求を完了させる
        /// </summary>
        private void CallCompleteAllRequests()
        {
            // The trace scope wraps the whole call, so entry and exit are logged even when the
            // inner block fails.
            using (GXTrace<TracePLCDialong>.TraceIO(() => string.Format("CallCompleteAllRequests()")))
            {
                try
                {
                    // A fresh ServiceProvider looks up the write controller each time, so no
                    // controller reference is kept in this control between calls.
                    ServiceProvider serviceProvider = new ServiceProvider();
                    IPLCDataOperationWriteController writeController = null;
                    serviceProvider.ProvideService<IPLCDataOperationWriteController>(out writeController);
                    // Any exception thrown while resolving the controller or completing its
                    // requests is caught and discarded, so callers get no sign that completion
                    // failed.
                    writeController.CompleteAllRequests();
                }
                catch
                {
                }
            }
        }
        #endregion CallCompleteAllRequests

        /// <summary>
        /// ファイル選択時の処理（SFFbd、SFCが選択されているか）
        /// </summary>
        /// <param name="stPcReadWriteItemDataListPro">プロジェクトのデータリスト</param>
        /// <param name="stPcReadWriteItemDataListSeq">対象のシーケンスのデータリスト</param>
        public bool CheckSelectFileFbdSfc(PcReadWriteItemDataList stPcReadWriteItemDataListPro , PcReadWriteItemDataList stPcReadWriteItemDataListSeq)
        {
            // Returns true as soon as any item in the project list matches an item in the sequence
            // list by name and kind and its project element contains an FBD body or an SFC body.
            // Returns false if there is no match or no matching element has such a body.
            using (GXTraceIO traceIO = GXTrace<TracePLCDialong>.TraceIO(() => string.Format("CheckSelectFileFbdSfc({0},{1})", stPcReadWriteItemDataListPro.ItemDataList.Count, stPcReadWriteItemDataListSeq.ItemDataList.Count )))
            {
                bool SelectDiffFlag = false;

                // The lambda captures the local flag rather than its current value, so whenever
                // the trace evaluates it, it reads the final result, not the initial false.
                traceIO.SetResult(() => SelectDiffFlag);

                // Keys from the sequence list go into a set so each project item can be looked up
                // without rescanning that list.
                HashSet<PcReadWriteItemDataKey> filenameElementidSet = new HashSet<PcReadWriteItemDataKey>();

                using (EntityProvider ep = new EntityProvider())
                {
                    //-> Check Digest ProjectFolder
                    foreach (PcReadWriteItemData itemData in stPcReadWriteItemDataListSeq.ItemDataList)
                    {
                        // The file name is upper-cased with the current culture before it becomes
                        // part of the key, so "main" and "MAIN" of the same kind give the same key
                        // text.
                        PcReadWriteItemDataKey key = new PcReadWriteItemDataKey(itemData.FileName.ToUpper(GXW3CultureInfo.CurrentCulture), (TreeItemKind)itemData.Kind);
                        filenameElementidSet.Add(key);
                    }


                    // Project items are keyed the same way, upper-cased name plus kind, so they
                    // can be matched against the set built above.
                    foreach (PcReadWriteItemData itemData in stPcReadWriteItemDataListPro.ItemDataList)
                    {
                        //-> Digest データと Project フォルダ上のファイル名が一致
                        PcReadWriteItemDataKey key = new PcReadWriteItemDataKey(itemData.FileName.ToUpper(GXW3CultureInfo.CurrentCulture), (TreeItemKind)itemData.Kind);
                        // Only project items whose key is also in the sequence list are examined
                        // further; all other items are skipped.
                        if (filenameElementidSet.Contains(key))
                        {
                            IElement fileElement = ep.FindElement(itemData.ElementID);
                            // If the project tree no longer has an element for this ID, the item
                            // is skipped instead of being treated as a match.
                            if (fileElement == null)
                                continue;

                            //-> Fb Body あり？
                            IElement fbBodyElement = fileElement.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbdBody);
                            if (fbBodyElement != null)
                            {
                                //-> 異なるデータを選択された
                                SelectDiffFlag = true;
                                break;
                            }

                            //-> Sfc Body あり？
                            IElement sfcBodyElement = fileElement.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SfcBody);
                            if (sfcBodyElement != null)
                            {
                                //-> 異なるデータを選択された
                                SelectDiffFlag = true;
                                break;
                            }
                        }
                    }


                    // Returning inside the using block still disposes the EntityProvider before
                    // the trace scope closes.
                    return SelectDiffFlag;
                }
            }
        }

        /// <summary>
        /// ＦＢ／ＦＵＮファイルのコンパイル状態の確認
        /// </summary>
        private bool CheckFBFUNFileCompiled(TreeItemKind eFolderKind, TreeItemKind eFileKind, TreeGridNode objFileNode)
        {
            // The default is true. Only FB/FUN-type files inside the FBFUN folder can turn it to
            // false, so every other folder or file kind always returns true.
            bool bCheckFlag = true;

            //-> ＦＢ／ＦＵＮファイルの場合
            if (TreeItemKind.FBFUNFolder == eFolderKind &&
                (TreeItemKind.Fb == eFileKind || TreeItemKind.Fun == eFileKind || TreeItemKind.SafetyFbFile == eFileKind || TreeItemKind.SafetyFunFile == eFileKind))
            {

                //-> 薄いグローバル（参照グローバル）
                if (objFileNode.Cells[1].Style.ForeColor == System.Drawing.Color.DarkGray)
                {
                    bCheckFlag = false;
                }
                else
                {
                    //-> 書き込み
                    if ((tabMode.Write == TabMode) || (tabMode.MemCardWrite == TabMode))
                    {
                        //-> SFBの場合
                        if ("SlibFbFile" == (string)objFileNode.Cells[1].Value)
                        {
                            List<string> szCallCallerTree = new List<string>();
                            ulong ullSfbIdx = 0;
                            // Cell 9 holds the SFB index as text. If it does not parse as ulong
                            // (for example "abc"), no call-tree query is made and the result stays
                            // true.
                            if (ulong.TryParse((string)objFileNode.Cells[9].Value, out ullSfbIdx) == true)
                            {
                                bool bMostDeepFlag = false;
                                // The call/caller tree for this SFB index is filled into the list
                                // by reference. The depth flag is required by the call but is not
                                // read afterwards.
                                m_pcReadWriteCtrl.GetCallCallerTree(true, (ushort)eFileKind, ullSfbIdx, ref szCallCallerTree, ref bMostDeepFlag);

                                    // A tree of two or fewer entries gives false. For example, a
                                    // cell 9 value of "12" whose tree returns 2 names gives false,
                                    // and 3 names leave it true.
                                    if (null != szCallCallerTree && szCallCallerTree.Count <= 2)
                                    {
                                        bCheckFlag = false;
                                    }
                            }
                        }
                    }
                }
            }

            return bCheckFlag;
        }


        #region CheckTreeGridView
        //-> bool CheckTreeGridView(AdvancedDataGridView.TreeGridView treeGridView)
        /// <summary>
        /// ツリーのサイズチェック
        /// </summary>
        protected bool CheckTreeGridView(TreeGridView treeGridView)
        {
            // Returns true only when the grid exists and has at least one top-level node; a null
            // grid, null Nodes or zero nodes all return false.
            bool rc = false;

            if (null == treeGridView)
            {
                return rc;
            }
            //-> Tree nodes chk
            if (null == treeGridView.Nodes || treeGridView.Nodes.Count < 1)
            {
                //-> error
                return rc;
            }

            rc = true;
            return rc;
        }
        #endregion

        #region SortLastItem
        //-> void SortLastItem(PcReadWriteItemDataList stPcReadWriteItemDataList)

        /// <summary>
        /// ＦＵＮＣ／ＳＦＢ以外を最後に移動する
        /// </summary>
        protected void SortLastItem(PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            // The hardware info provider is resolved on every call, so the support value always
            // reflects the current provider.
            IHWInfoProvider hwinfo;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hwinfo);

            // When this support value equals 1, items of kind 7 and 8 that fall through to the
            // default case get their own groups; with any other value they stay with the other
            // default items.
            int type = hwinfo.GetSupportInfo(1, 0x66BC);
            using (GXTrace<TracePLCDialong>.TraceIO(() => string.Format("SortLastItem()")))
            {
                if (stPcReadWriteItemDataList.ItemDataList != null)
                {
                    // There is one bucket per group. Adding items to buckets keeps their original
                    // relative order inside each group, so the sort is stable within a group.
                    List<PcReadWriteItemData> lstItemKind7 = new List<PcReadWriteItemData>();
                    List<PcReadWriteItemData> lstItemKind8 = new List<PcReadWriteItemData>();
                    List<PcReadWriteItemData> lstItemFun = new List<PcReadWriteItemData>();
                    List<PcReadWriteItemData> lstItemSfb = new List<PcReadWriteItemData>();
                    List<PcReadWriteItemData> lstItemFun2 = new List<PcReadWriteItemData>();
                    List<PcReadWriteItemData> lstitem = new List<PcReadWriteItemData>();
                    List<PcReadWriteItemData> lstItemPrg = new List<PcReadWriteItemData>();
                    List<PcReadWriteItemData> lstItemModule = new List<PcReadWriteItemData>();
                    List<PcReadWriteItemData> lstItemGlobal = new List<PcReadWriteItemData>();
                    List<PcReadWriteItemData> lstItemParam = new List<PcReadWriteItemData>();
                    List<PcReadWriteItemData> lstItemParam2 = new List<PcReadWriteItemData>();
                    List<PcReadWriteItemData> lstItemParamAD = new List<PcReadWriteItemData>();
                    List<PcReadWriteItemData> lstItemComment = new List<PcReadWriteItemData>();
                    List<PcReadWriteItemData> lstItemCommentLocal = new List<PcReadWriteItemData>();
                    List<PcReadWriteItemData> lstItemParamSlave = new List<PcReadWriteItemData>();
                    List<PcReadWriteItemData> lstItemParamRecording = new List<PcReadWriteItemData>();

                    // Each item goes into exactly one bucket, chosen by its kind; kinds not named
                    // below go to the default case.
                    foreach (PcReadWriteItemData item in stPcReadWriteItemDataList.ItemDataList)
                    {
                        switch ((TreeItemKind)item.Kind)
                        {
                            case TreeItemKind.Fun:
                            case TreeItemKind.SafetyFunFile:
                                lstItemFun.Add(item);
                                break;
                            case TreeItemKind.Fb:
                            case TreeItemKind.SafetyFbFile:
                                // FB items are split by file name: an item named exactly
                                // "SlibFbFile" goes to the SFB group, and every other FB name goes
                                // to a group placed after the functions.
                                if (item.FileName == "SlibFbFile")
                                {
                                    lstItemSfb.Add(item);
                                }
                                else
                                {
                                    lstItemFun2.Add(item);
                                }
                                break;
                            case TreeItemKind.Program:
                            case TreeItemKind.SafetyProgram:
                                lstItemPrg.Add(item);
                                break;
                            case TreeItemKind.DeviceMemory:
                                lstItemModule.Add(item);
                                break;
                            case TreeItemKind.GlobalLabel:
                            case TreeItemKind.GlobalLabelAllocation:
                            case TreeItemKind.SafetyGlobalLabel:
                            case TreeItemKind.SafetyGlobalLabelAllocation:
                            case TreeItemKind.SafetyCommonGlobalLabel:
                            case TreeItemKind.SafetyCommonGlobalLabelAllocation:
                                lstItemGlobal.Add(item);
                                break;
                            case TreeItemKind.UnitParameter:
                                lstItemParam.Add(item);
                                break;
                            case TreeItemKind.SafetyUnitParameter:
                                lstItemParam2.Add(item);
                                break;
                            case TreeItemKind.UnitData:
                            case TreeItemKind.LPositioningUnitData:
                            case TreeItemKind.LSrialCommuUnitData:
                            case TreeItemKind.TSNPlusUnitData:
                                lstItemParamAD.Add(item);
                                break;
                            case TreeItemKind.GlobalDeviceComment:
                                lstItemComment.Add(item);
                                break;
                            case TreeItemKind.LocalDeviceComment:
                                lstItemCommentLocal.Add(item);
                                break;
                            case TreeItemKind.SlaveUnitParameter:
                            case TreeItemKind.SafetySlaveUnitParameter:
                                lstItemParamSlave.Add(item);
                                break;
                            case TreeItemKind.RecordingSetting:
                                lstItemParamRecording.Add(item);
                                break;


                            // Default items start the final list, because every other group is
                            // appended to the list that holds them.
                            default:
                                if (1 == type)
                                {
                                    if (7 == item.Kind)
                                    {
                                        lstItemKind7.Add(item);
                                    }
                                    else if (8 == item.Kind)
                                    {
                                        lstItemKind8.Add(item);
                                    }
                                    else
                                    {
                                        lstitem.Add(item);
                                    }
                                }
                                else
                                {
                                    lstitem.Add(item);
                                }
                                break;
                        }
                    }
                    // Kind 7 items and then kind 8 items follow the default items directly, but
                    // only when the support value is 1; otherwise these buckets are empty.
                    if (1 == type)
                    {
                        lstitem.AddRange(lstItemKind7);
                        lstitem.AddRange(lstItemKind8);
                    }
                    // Resulting order: default items, kind 7, kind 8, unit parameters, unit data,
                    // safety unit parameters, global comments, local comments, SFB, global labels,
                    // functions, other FBs, programs, device memory, slave parameters, recording
                    // settings. For example, [Program A, UnitParameter B, Fun C] becomes [B, C,
                    // A].
                    lstitem.AddRange(lstItemParam);
                    lstitem.AddRange(lstItemParamAD);
                    lstitem.AddRange(lstItemParam2);
                    lstitem.AddRange(lstItemComment);
                    lstitem.AddRange(lstItemCommentLocal);
                    lstitem.AddRange(lstItemSfb);
                    lstitem.AddRange(lstItemGlobal);
                    lstitem.AddRange(lstItemFun);
                    lstitem.AddRange(lstItemFun2);
                    lstitem.AddRange(lstItemPrg);
                    lstitem.AddRange(lstItemModule);

                    lstitem.AddRange(lstItemParamSlave);
                    lstitem.AddRange(lstItemParamRecording);

                    // The caller's old list is emptied before the new one replaces it, so any
                    // other holder of a reference to the old list sees it empty.
                    stPcReadWriteItemDataList.ItemDataList.Clear();
                    stPcReadWriteItemDataList.ItemDataList = lstitem;



                }
            }
        }
        #endregion

        /// <summary>
        /// 書き込み順の変更
        /// </summary>
        protected void changeWriteOrder(PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            // Uses the same support value as SortLastItem to decide where kinds 7 and 8 go.
            IHWInfoProvider hwinfo;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hwinfo);

            int type = hwinfo.GetSupportInfo(1, 0x66BC);
            using (GXTrace<TracePLCDialong>.TraceIO(() => string.Format("changeWriteOrder()")))
            {
                // A null item list is left as it is and the method returns without change.
                if (stPcReadWriteItemDataList.ItemDataList == null)
                {

                    return;
                }

                
                List<PcReadWriteItemData> lstItemInitData = new List<PcReadWriteItemData>();
                List<PcReadWriteItemData> lstItemOther = new List<PcReadWriteItemData>();
                List<PcReadWriteItemData> lstItemUnitPara = new List<PcReadWriteItemData>();
                List<PcReadWriteItemData> lstItemSlavePara = new List<PcReadWriteItemData>();
                

                // Sorts items into four groups. Programs, FB/FUN files, labels, comments and unit
                // parameters (plus kinds 7 and 8 when the support value is 1) go to the group that
                // follows all unlisted kinds.
                foreach (PcReadWriteItemData item in stPcReadWriteItemDataList.ItemDataList)
                {
                    switch ((TreeItemKind)item.Kind)
                    {
                        case TreeItemKind.Program:
                        case TreeItemKind.UnitParameter:
                        case TreeItemKind.GlobalLabel:
                        case TreeItemKind.Fb:
                        case TreeItemKind.GlobalDeviceComment:
                        case TreeItemKind.LocalDeviceComment:
                        case TreeItemKind.GlobalLabelAllocation:
                        case TreeItemKind.Fun:
                        case TreeItemKind.SafetyUnitParameter:
                        case TreeItemKind.SafetyGlobalLabel:
                        case TreeItemKind.SafetyGlobalLabelAllocation:
                        case TreeItemKind.SafetyCommonGlobalLabel:
                        case TreeItemKind.SafetyCommonGlobalLabelAllocation:
                        case TreeItemKind.SafetyProgram:
                        case TreeItemKind.SafetyFbFile:
                        case TreeItemKind.SafetyFunFile:
                            lstItemUnitPara.Add(item);
                            break;
                        case TreeItemKind.GlobalLabelInit:
                        case TreeItemKind.LocalLabelInit:
                            lstItemInitData.Add(item);
                            break;
                        case TreeItemKind.SlaveUnitParameter:
                        case TreeItemKind.SafetySlaveUnitParameter:
                            lstItemSlavePara.Add(item);
                            break;
                        default:
                            // When the support value is 1, kinds 7 and 8 are written with the
                            // program and parameter group; otherwise they stay among the first,
                            // unlisted items.
                            if (1 == type)
                            {
                                if (7 == item.Kind || 8 == item.Kind)
                                {
                                    lstItemUnitPara.Add(item);
                                }
                                else
                                {
                                    lstItemOther.Add(item);
                                }
                            }
                            else
                            {
                                lstItemOther.Add(item);
                            }
                            break;
                    }
                }
                //-> PRG, Parameter
                if (0 < lstItemUnitPara.Count())
                {
                    //-> Param
                    lstItemOther.AddRange(lstItemUnitPara);
                }
                //-> device initial data
                if (0 < lstItemInitData.Count())
                {
                    // Label initial-value items are placed after the program and parameter group.
                    lstItemOther.AddRange(lstItemInitData);
                }
                //-> slave param
                if (0 < lstItemSlavePara.Count())
                {
                    // Slave unit parameters come last. For example, [SlaveUnitParameter S, Program
                    // P, LocalLabelInit L, other X] becomes [X, P, L, S].
                    lstItemOther.AddRange(lstItemSlavePara);
                }

                // The rebuilt list replaces the caller's list; the old list object is not cleared
                // here, unlike in SortLastItem.
                stPcReadWriteItemDataList.ItemDataList = lstItemOther;
            }
        }

        #region CheckWriteDataVersion
        //-> int CheckWriteDataVersion()

        /// <summary>
        /// PLC書込み時のデータバージョンチェック処理
        /// </summary>
        protected int CheckWriteDataVersion()
        {
            // The version check is done entirely by the controller, and its integer code is passed
            // back unchanged.
            return m_pcReadWriteCtrl.CheckWriteDataVersion();
        }
        #endregion

        /// <summary>
        /// PLCアクセス認証のためのPLCへのログオン要求ダイアログを表示する
        /// </summary>
        /// <returns>エラーコード</returns>
        internal uint ShowUserAuthLogonDlgToPLC()
        {
            //Reload接続後に呼ばれる可能性もあるので、リード専用か書き込みかを判定する
            bool isRead = false;
            // Only the two memory-card modes set isRead to true; every other tab mode, including
            // plain PLC read, passes false.
            switch (TabMode)
            {
                case tabMode.MemCardRead:
                case tabMode.MemCardWrite:
                    isRead = true;
                    break;
            }
            // The first argument is always false here, and the controller's error code is returned
            // as is.
            return m_pcReadWriteCtrl.ShowUserAuthLogonDlgToPLC(false, isRead);
        }

        #region Overridable

        /// <summary>
        /// ツリーの作成
        /// </summary>
        /// <param name="plcFileList">PLCファイル一覧</param>
        /// <param name="fileTreeList">ツリー</param>
        /// <param name="szTreeTitle">ツリータイトル</param>
        /// <returns>正常終了:0x0000　異常終了:0x0000以外</returns>
        protected virtual uint CreateFileTreeList(Dictionary<int, ReadPLCFileTreeViewData> plcFileList, ref List<FileTreeItemData> fileTreeList, ref string szTreeTitle)
        {
            // This base version builds no tree, leaves both ref arguments unchanged and reports
            // success as 0. Derived tab pages override it to build the tree.
            return 0;
        }
        #endregion

        //######################################################################
        // protected method
        //######################################################################
        /// <summary>
        /// Sfcポーリング更新のチェックを行う
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">リードファイル一覧</param>
        /// <param name="bFbRebuildInstance">ＦＢインスタンス再設定有無</param>
        protected bool CheckPouLink(PcReadWriteItemDataList stPcReadWriteItemDataList, out bool bFbRebuildInstance)
        {
            // rc is never changed, so any path that reaches the end returns true. Only a No answer
            // in the rebuild prompt makes the method return false.
            bool rc = true;
            bFbRebuildInstance = false;

            //-> PRG/PFB/SPG/SPBリードに対して、
            //-> これらがコールする可能性のあるファイル（ＦＢ／ＦＵＮ／ＳＦＢ）の存在を確認

            foreach (PcReadWriteItemData item in stPcReadWriteItemDataList.ItemDataList)
            {
                // Only FB, FUN, safety FB/FUN and the three global label kinds are checked; every
                // other kind is skipped.
                switch ((TreeItemKind)item.Kind)
                {
                    case TreeItemKind.Fb: //16
                    case TreeItemKind.Fun: //36
                    case TreeItemKind.SafetyFbFile: //49
                    case TreeItemKind.SafetyFunFile: //50
                    case TreeItemKind.GlobalLabel: //13
                    case TreeItemKind.SafetyGlobalLabel: //43
                    case TreeItemKind.SafetyCommonGlobalLabel: //46
                        {
                            // The project type ID matching the item's kind is chosen here. It is
                            // used only in the non-label branch to find project elements of that
                            // type.
                            uint ulFolderId = 0;
				            switch ((TreeItemKind)item.Kind) {
				            	case TreeItemKind.Fun:
                                    ulFolderId = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunFile;
				            		break;
				            	case TreeItemKind.Fb:
                                    ulFolderId = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbFile;
				            		break;
				            	case TreeItemKind.SafetyFbFile:
                                    ulFolderId = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyFbFile;
				            		break;
				            	case TreeItemKind.SafetyFunFile:
                                    ulFolderId = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyFunFile;
				            		break;
				            	case TreeItemKind.GlobalLabel:
                                    ulFolderId = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel;
				            		break;
				            	case TreeItemKind.SafetyGlobalLabel:
                                    ulFolderId = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyGlobalLabel;
				            		break;
				            	case TreeItemKind.SafetyCommonGlobalLabel:
                                    ulFolderId = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyCommonGlobalLabel;
				                    break;
                            }
                            List<string> szFileNameList = new List<string>();
                            List<string> szFileNameListTmp = new List<string>();
                            // This fills the list of caller names for the item as it was read from
                            // the PLC; the project's own caller list is compared against it below.
                            m_pcReadWriteCtrl.GetCallCallerTreeRead(item.FileName, item.Kind, ref szFileNameListTmp);

                            // When the read-side list has exactly one entry, the item needs no
                            // comparison and the loop moves on to the next item.
                            if (szFileNameListTmp.Count != 1)
                            {
                                // For global label kinds, callers are taken from the project's
                                // global label folder, not from an element with the item's name.
                                IRoot root = new EntityProvider().FindRoot("Project");
                                if ((TreeItemKind.GlobalLabel == (TreeItemKind)item.Kind) || (TreeItemKind.SafetyGlobalLabel == (TreeItemKind)item.Kind) || (TreeItemKind.SafetyCommonGlobalLabel == (TreeItemKind)item.Kind) )
                                {
                                    
                                    IElement objFbFolderElement = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabelFolder);
                                    bool flg = false;
                                    // The project's call/caller tree for the global label folder
                                    // is put into szFileNameList. The depth flag is required but
                                    // not read.
                                    m_pcReadWriteCtrl.GetCallCallerTree(true, (ushort)item.Kind, objFbFolderElement.Id, ref szFileNameList, ref flg);
                                    foreach( string szFileName in szFileNameList )
                                    {
                                        // Only caller names that contain a PRG, PFB, SPG or SPB
                                        // extension after position 0 count. Other callers, such as
                                        // FB or FUN files, are ignored.
                                        if( ( 0 < szFileName.LastIndexOf(".PRG") ) ||
                                            ( 0 < szFileName.LastIndexOf(".PFB") ) ||
                                            ( 0 < szFileName.LastIndexOf(".SPG") ) ||
                                            ( 0 < szFileName.LastIndexOf(".SPB") ) )
                                        {
                                            bool flg2 = false;
                                            // The project caller is looked for in the read-side
                                            // caller list with exact, case-sensitive string
                                            // equality.
                                            foreach (string szFileNameJ in szFileNameListTmp)
                                            {
                                                if (szFileName == szFileNameJ)
                                                {
                                                    flg2 = true;
                                                    break;
                                                }
                                            }
                                            // The first project caller missing from the read-side
                                            // list triggers the rebuild prompt. The answer ends
                                            // the whole method, so at most one dialog is shown per
                                            // call.
                                            if (false == flg2)
                                            {
                                                string szMessage = m_pcReadWriteCtrl.GetString(GXW3StringID.PID_FB_REBUILD_MSG);
                                                // Yes sets the rebuild flag and returns true, and No
                                                // returns false. Either way, later items and the
                                                // project-file check are skipped.
                                                DialogResult dResult = PLCDataOperationMessage.Instance.ShowSelectDialog(szMessage, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                                                if (System.Windows.Forms.DialogResult.Yes == dResult)
                                                {
                                                    bFbRebuildInstance = true;
                                                    return true;
                                                }
                                                return false;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // For FB/FUN kinds, every project element of the matching file
                                    // type whose name equals the item's file name is checked the
                                    // same way.
                                    List<IElement> objGlobalFb = root.FindDescendants(ulFolderId, false)?.ToList();
                                    foreach (IElement objElement in objGlobalFb)
                                    {
                                        if (objElement.Name == item.FileName)
                                        {
                                            bool flg = false;
                                            // The project's caller tree for that element is
                                            // compared with the read-side list using the same
                                            // extension filter and prompt as the global label
                                            // branch.
                                            m_pcReadWriteCtrl.GetCallCallerTree(true, (ushort)item.Kind, objElement.Id, ref szFileNameList, ref flg);
                                            foreach (string szFileName in szFileNameList)
                                            {
                                                if (0 < szFileName.LastIndexOf(".PRG") || 0 < szFileName.LastIndexOf(".PFB") || 0 < szFileName.LastIndexOf(".SPG") || 0 < szFileName.LastIndexOf(".SPB"))
                                                {
                                                    bool flg2 = false;
                                                    foreach (string szFileNameJ in szFileNameListTmp)
                                                    {
                                                        if (szFileName == szFileNameJ)
                                                        {
                                                            flg2 = true;
                                                            break;
                                                        }
                                                    }
                                                    if (false == flg2)
                                                    {
                                                        string szMessage = m_pcReadWriteCtrl.GetString(GXW3StringID.PID_FB_REBUILD_MSG);
                                                        DialogResult dResult = PLCDataOperationMessage.Instance.ShowSelectDialog(szMessage, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                                                        if (System.Windows.Forms.DialogResult.Yes == dResult)
                                                        {
                                                            bFbRebuildInstance = true;
                                                            return true;
                                                        }
                                                        return false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        break;

                }



            }


            // If no prompt set the flag, it is filled from CheckReadFiletoProjectData, which
            // reports whether the project has programs missing from the read list.
            if (false == bFbRebuildInstance)
            {
                bFbRebuildInstance = this.CheckReadFiletoProjectData(stPcReadWriteItemDataList);
            }
            //-> rc
            return rc;
        }

        /// <summary>
        /// プロジェクトにあるプログラムがリードしたファイル一覧にあるか調べる
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">リードしたファイル一覧</param>
        /// <returns>ＦＢインスタンス再設定有無</returns>
        protected bool CheckReadFiletoProjectData(PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            bool rc = false;


            // A temporary list keeps only the items of kind 5 or 48; only these take part in the
            // comparison with the project.
            PcReadWriteItemDataList stPcReadWriteItemDataListTmp = new PcReadWriteItemDataList();
            stPcReadWriteItemDataListTmp.ItemDataList = new List<PcReadWriteItemData>();
            foreach (PcReadWriteItemData stPcReadWriteItemData in stPcReadWriteItemDataList.ItemDataList)
            {
                if ((5 == stPcReadWriteItemData.Kind) ||
                    (48 == stPcReadWriteItemData.Kind))
                {
                    stPcReadWriteItemDataListTmp.ItemDataList.Add(stPcReadWriteItemData);
                }
            }
            //0の場合はすべてのシーケンスが対象
            if (stPcReadWriteItemDataListTmp.ItemDataList.Count == 0)
            {
                // If the read list has no item of those kinds, every sequence is treated as
                // included, so no rebuild is reported.
                return false;
            }
            using (EntityProvider ep = new EntityProvider())
            {

                // All program-file elements in the project tree are gathered and then checked one
                // by one against the filtered read list.
                IRoot root = ep.FindRoot("Project");
                List<IElement> objPrjSeqList = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProgramFile)?.ToList();

                //プロジェクトにあるファイルがリードしたファイル一覧にあるか調べる
                foreach (IElement element in objPrjSeqList)
                {
                    // A project program counts as found when a filtered item has the same name,
                    // compared with exact, case-sensitive string equality.
                    bool find = false;
                    foreach (PcReadWriteItemData stPcReadWriteItemData in stPcReadWriteItemDataListTmp.ItemDataList)
                    {
                        if ((5 == stPcReadWriteItemData.Kind) ||
                            (48 == stPcReadWriteItemData.Kind))
                        {

                            if (stPcReadWriteItemData.FileName == element.Name)
                            {
                                find = true;
                                break;
                            }
                        }
                    }
                    //プロジェクトにしかないシーケンスがあったら、
                    if (false == find)
                    {
                        // The first project program not found among the read items returns true.
                        // For example, a project with MAIN and SUB and a read list with only MAIN
                        // returns true because of SUB.
                        return true;
                    }
                }
            }
            return rc;


        }


        /// <summary>
        /// Calls RegistStructureInstance on every structure data element in the project tree whose
        /// name has no '@'. The foreach casts each element to IStructureData, so an element that is
        /// not one would throw InvalidCastException.
        /// </summary>
        protected void RegistStructureData()
        {
            using (EntityProvider ep = new EntityProvider())
            {

                IRoot root = ep.FindRoot("Project");
                // The list is built while the EntityProvider is open, so each element is used
                // before the provider is disposed.
                List<IElement> objStructureDataList = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StructureData)?.ToList();
                foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStructureData stDataInstance in objStructureDataList)
                {
                    // Names containing '@' are skipped; only names without that character are
                    // registered.
                    if (-1 == stDataInstance.Name.IndexOf('@'))
                    {
                        // The modified date read before registering is written back afterwards, so
                        // the element keeps that date whatever the registration does to it.
                        DateTime modifiedDate = stDataInstance.ModifiedDate;
                        stDataInstance.RegistStructureInstance();
                        stDataInstance.ModifiedDate = modifiedDate;

                    }
                }
            }
        }
    }
}
