/*
 * Checks and builds the tree rows a PLC data read/write tab uses for the items a user has ticked.
 * Before a transfer, the FB/FUN check uses the project entity tree and the call graph to find
 * uncompiled FB/FUN files named in a selected file's call/caller list, then runs a structure-data
 * check. Each check can stop the operation with a Yes/No prompt, and the FB/FUN check returns 2
 * when the answer is No. Slave unit parameter entries are probed per drive by
 * CreateTreeSlaveUnitParamItem, which stores existence flags, and are then shown as grid rows
 * whose ImageIndex and check cells are read back into PcReadWriteItemData entries. The read-side
 * checks use two-slot bool arrays, slot 0 for non-safety and slot 1 for safety, which
 * CheckReadItemCheckStatus_Nexus fills and CheckSlaveUnitSettingToRead judges. EN/ENO return type
 * registration runs over the FB/FUN POUs of the selected files and keeps their modified dates
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Runtime.Remoting;
using System.Windows.Forms;
using System.Data;

using AdvancedDataGridView;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.ServiceBus.Managed.Background;



using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Utility.Managed.Parameter;
using MP = Mileria.GXW3.Utility.Managed.Online.GXTrace.TracePLCDialong;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// PCからラダーへのデータ書込/読出ページ基底クラス
    /// </summary>
    public partial class RWTabPage : System.Windows.Forms.UserControl
    {
        #region EN/ENO戻り値型登録
        /// <summary>
        /// For each checked FB, FUN, safety FB or safety FUN item, finds the project file element
        /// of the matching entity type whose Name equals the item's FileName. It passes that
        /// element to the element overload, which registers EN/ENO return types on its FB/FUN POUs.
        /// Unchecked items, and checked items of any other kind, are skipped.
        /// </summary>
        protected void RegistEnEnoReturnType(PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            // The root lookup and every descendant search below happen inside this provider's
            // using block.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                using (GXTrace<MP>.TraceIO(() => "RegistEnEnoReturnType", null))
                {
                    // ルート要素取得
                    IRoot project = (IRoot)entityProvider.FindRoot("Project");

                    for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
                    {
                        if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                        {
                            uint uiPrgTypes;
                            // Maps the tree item kind to the entity file type to search. For
                            // example, an item of kind PCFunProgram searches FunFile elements
                            // only.
                            if ((int)TreeItemKind.PCFbProgram == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                            {
                                uiPrgTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbFile;
                            }
                            else if ((int)TreeItemKind.PCFunProgram == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                            {
                                uiPrgTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunFile;
                            }
                            else if ((int)TreeItemKind.SafetyFbProgram == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                            {
                                uiPrgTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyFbFile;
                            }
                            else if ((int)TreeItemKind.SafetyFunProgram == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                            {
                                uiPrgTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyFunFile;
                            }
                            else
                            {
                                // Checked items of any kind other than the four FB/FUN kinds get
                                // no registration.
                                continue;
                            }
                            string szFileName = stPcReadWriteItemDataList.ItemDataList[i].FileName;

                            // FBファイル以下の要素取得
                            // POUファイルノード以外のFbファイルノードは削除ダイアログには表示されないため、IfFileはPOUファイルが必ず配下にいるか確認しないでOK
                            Mileria.GXW3.Entity.Managed.Framework.IElement[] elementFiles = project.FindDescendants(uiPrgTypes);
                            // A null result is treated as no file of this type, and the item is
                            // skipped.
                            if (null == elementFiles)
                            {
                                continue;
                            }

                            // ファイル名から検索
                            IEnumerable<ICompilableData> extractData =
                                elementFiles
                                .Select(element => new { Element = element, IfFile = element as ICompilableData })
                                .Where(e => (null != e.IfFile) && (szFileName == e.Element.Name))  /** 検索条件式 */
                                .Select(e => e.IfFile);

                            // Only the first matching element is registered: the break stops the
                            // loop even if several files share the name.
                            foreach (var ele in extractData)
                            {
                                // The cast back to IElement holds because extractData was built
                                // from IElement elements.
                                RegistEnEnoReturnType((Mileria.GXW3.Entity.Managed.Framework.IElement)ele);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 指定した要素配下の全てのFB/FUNのPOUに対し、RegistEnEnoReturnType()を実行する
        /// 引数がnullの場合は何もしない
        /// </summary>
        /// <param name="elementFile">対象のファイル要素</param>
        private void RegistEnEnoReturnType(Mileria.GXW3.Entity.Managed.Framework.IElement elementFile)
        {
            // 引数がnullの場合は何もしない
            if (null != elementFile)
            {
                // Fbファイル以下の要素からPOUファイル取得
                Mileria.GXW3.Entity.Managed.Framework.IElement[] elementPous = elementFile.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Pou);
                // A file with no POU descendants (a null result) is left untouched.
                if (null != elementPous)
                {
                    // Keeps only POUs that are IFbPou or IFunPou. Other POU kinds under the file
                    // are not registered.
                    foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou elm in
                        elementPous
                        .Select(element => new { Element = element, Pou = element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou })
                        .Where(e =>
                            (null != e.Pou) &&
                            ((e.Pou is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou) ||
                             (e.Pou is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPou)))
                        .Select(e => e.Pou))
                    {
                        // The modified date is read before RegistEnEnoReturnType and written back
                        // after it, so the registration leaves the POU's timestamp as it was.
                        using (GXTrace<MP>.TraceIO(() => string.Format("RegistEnEnoReturnType({0})_Detail", elm.Name), null))
                        {
                            // 更新日付を保持
                            DateTime time = elm.ModifiedDate;

                            // EN/ENO戻り値型を登録
                            elm.RegistEnEnoReturnType();

                            // 更新日付を元に戻す
                            elm.ModifiedDate = time;
                        }
                    }
                }
            }
        }

        #endregion

        #region 続行可能かチェックするメソッド
        /// <summary>
        /// Returns 0 to continue and 2 when the user answers No. For each checked FB/FUN item (PC
        /// or safety), it asks the controller for a call/caller name list. For every other
        /// .PFB/.SPB file in that list, it looks for an uncompiled FB or FUN file that is called
        /// from compiled code. Any hits lead to a single prompt, after which the structure-data
        /// check decides the final result.
        /// </summary>
        protected uint CheckFbFileUseNoUseFbFile(PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            // A null item list means nothing is checked, and the structure check is skipped as
            // well.
            if (null == stPcReadWriteItemDataList.ItemDataList)
            {
                return 0;
            }

            // Maps each checked item's FileName to the uncompiled file names found for it. Only
            // its Count is used, to decide whether to prompt.
            Dictionary<string, List<string>> DicNoUseFbListInformation = new Dictionary<string, List<string>>();
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot project = (IRoot)entityProvider.FindRoot("Project");
                // All FB and FUN file elements are fetched once and reused for every caller name.
                // The searches below look only in these FbFile and FunFile arrays.
                IElement[] allFbElements = project.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbFile);
                IElement[] allFunElements = project.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunFile);

                for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
                {
                    // Because && binds tighter than ||, the SlibFbFile exclusion applies only to
                    // PCFbProgram. A PC FB item named SlibFbFile is skipped, while FUN and safety
                    // FB/FUN items pass whatever their name.
                    if ((int)TreeItemKind.PCFbProgram == stPcReadWriteItemDataList.ItemDataList[i].Kind &&
                        "SlibFbFile" != stPcReadWriteItemDataList.ItemDataList[i].FileName ||
                        (int)TreeItemKind.PCFunProgram == stPcReadWriteItemDataList.ItemDataList[i].Kind ||
                        (int)TreeItemKind.SafetyFbProgram == stPcReadWriteItemDataList.ItemDataList[i].Kind ||
                        (int)TreeItemKind.SafetyFunProgram == stPcReadWriteItemDataList.ItemDataList[i].Kind)
                    {
                        if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                        {
                            // The lists are created fresh for each item, so each item's found
                            // names are stored under its own dictionary key.
                            List<string> allCallerNameList = new List<string>();
                            List<string> NoUseFbList = new List<string>();
                            bool showIrreparableTypeErrorMessage = false;
                            // Fills allCallerNameList from the controller's call/caller tree for
                            // this element. The error flag it returns is not used here.
                            m_pcReadWriteCtrl.GetCallCallerTree(true, (ushort)stPcReadWriteItemDataList.ItemDataList[i].Kind, stPcReadWriteItemDataList.ItemDataList[i].ElementID, ref allCallerNameList, ref showIrreparableTypeErrorMessage);

                            // Lists of two names or fewer are skipped. Only a longer list is
                            // scanned for other files.
                            if (2 < allCallerNameList.Count())
                            {
                                foreach (string callerName in allCallerNameList)
                                {
                                    // Only names containing .PFB or .SPB after position 0 are
                                    // taken. For example, "MotorCtrl.PFB" becomes the file name
                                    // "MotorCtrl" by cutting at the last dot.
                                    if ((0 < callerName.LastIndexOf(".PFB")) ||
                                        (0 < callerName.LastIndexOf(".SPB")))
                                    {
                                        int index = callerName.LastIndexOf(".");
                                        string fileName = callerName.Substring(0, index);

                                        // The item's own file is not checked against itself.
                                        if (stPcReadWriteItemDataList.ItemDataList[i].FileName != fileName)
                                        {
                                            // FUN files are searched only while NoUseFbList is
                                            // still empty. The list is shared across this item's
                                            // caller names, so once any name has been found, later
                                            // names are looked up among FB files only.
                                            FindUnCompileFbFunFile(fileName, allFbElements, NoUseFbList);
                                            if (0 == NoUseFbList.Count)
                                            {
                                                FindUnCompileFbFunFile(fileName, allFunElements, NoUseFbList);
                                            }
                                        }
                                    }
                                }

                                // An entry is recorded only if at least one uncompiled file was
                                // found for this item.
                                if (0 < NoUseFbList.Count)
                                {
                                    DicNoUseFbListInformation.Add(stPcReadWriteItemDataList.ItemDataList[i].FileName, NoUseFbList);
                                }
                            }
                        }
                    }
                }
            }

            // One prompt covers all items. Its text differs between read mode and the other modes,
            // and Yes, the default button, continues.
            if (0 < DicNoUseFbListInformation.Count)
            {
                string sMessage = "";
                if (tabMode.Read == TabMode)
                {
                    sMessage = this.m_pcReadWriteCtrl.GetString(GXW3StringID.String_ID3000287);
                }
                else
                {
                    sMessage = this.m_pcReadWriteCtrl.GetString(GXW3StringID.String_ID3000289);
                }

                // Answering No returns 2 before the structure check runs.
                if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(sMessage, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                {
                    return 2;
                }
            }

            // Reached when nothing was found or the user answered Yes. The structure check's
            // result, 0 or 2, becomes this method's result.
            uint ret = CheckStructureNoUseFile(stPcReadWriteItemDataList); // 構造体ファイルの確認
            if (0 != ret)
            {
                return ret;
            }
            return 0;
        }

        /// <summary>
        /// Appends szName to NoUseList when an element in elemFiles meets four conditions: it has
        /// that name, it is not compiled, none of its POUs is compiled, and at least one of its
        /// POUs is called from an FB/FUN file (PC or safety) that has a compiled POU. A null
        /// elemFiles is treated as empty, and the name is added at most once because the loop
        /// breaks after adding it.
        /// </summary>
        private void FindUnCompileFbFunFile(string szName, IElement[] elemFiles, List<string> NoUseList)
        {
            using (EntityProvider entityProvider = new EntityProvider())
            {
                Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed.ICallGraphOperator CallGraphOperator;
                ServiceProvider serviceProvider = new ServiceProvider();
                // The call graph operator comes from the service provider and is used below to
                // read caller trees by element Id.
                serviceProvider.ProvideService(out CallGraphOperator);

                foreach (Mileria.GXW3.Entity.Managed.Framework.IElement item in elemFiles ?? new Mileria.GXW3.Entity.Managed.Framework.IElement[0])
                {
                    if (item.Name == szName &&
                        false == ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData)item).CompiledFlag)
                    {
                        Mileria.GXW3.Entity.Managed.Framework.IElement[] elemPous = item.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Pou);
                        // noCompile starts true and is cleared if any POU of the file is compiled.
                        // A file with a compiled POU is not reported.
                        bool noCompile = true;
                        foreach (Mileria.GXW3.Entity.Managed.Framework.IElement pouItem in elemPous)
                        {
                            if (((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData)pouItem).CompiledFlag == true)
                            {
                                noCompile = false;
                                break;
                            }
                        }
                        // For a file with no compiled POU, checks whether any compiled FB/FUN code
                        // calls one of its POUs.
                        if (noCompile == true)
                        {
                            bool isUsed = false;

                            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement pouElem in elemPous)
                            {
                                Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed._stReferenceTree refTree;
                                // The caller tree's first caller is m_stChildTree, and further
                                // callers follow through m_stNextTree.
                                CallGraphOperator.GetCallerTree(pouElem.Id, out refTree, false);

                                Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed._stReferenceTree tree = refTree.m_stChildTree;
                                if (null != tree)
                                {
                                    while (null != tree)
                                    {
                                        // Each caller node Id is resolved to an element, and its
                                        // Parent is taken as the file that contains the calling
                                        // POU.
                                        Mileria.GXW3.Entity.Managed.Framework.IElement refElem = entityProvider.FindElement(tree.m_uiNodeId);
                                        if (null != refElem)
                                        {
                                            Mileria.GXW3.Entity.Managed.Framework.IElement refFbFunFileElem = refElem.Parent;
                                            if (null != refFbFunFileElem)
                                            {
                                                // Only callers inside FB, FUN, safety FB or safety
                                                // FUN files count. A compiled POU anywhere in that
                                                // file marks the checked file as used.
                                                if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbFile == refFbFunFileElem.Type ||
                                                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunFile == refFbFunFileElem.Type ||
                                                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyFbFile == refFbFunFileElem.Type ||
                                                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyFunFile == refFbFunFileElem.Type)
                                                {
                                                    foreach (Mileria.GXW3.Entity.Managed.Framework.IElement pouItem in refFbFunFileElem.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Pou))
                                                    {
                                                        if (((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData)pouItem).CompiledFlag == true)
                                                        {
                                                            isUsed = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Setting tree to null ends the sibling walk at the first
                                        // compiled caller. isUsed stays true for the POUs that
                                        // remain.
                                        if (isUsed == true)
                                        {
                                            tree = null;
                                        }
                                        else
                                        {
                                            tree = tree.m_stNextTree;
                                        }
                                    }
                                }
                            }
                            // An uncompiled file that no compiled FB/FUN code calls is not
                            // reported.
                            if (isUsed == false)
                            {
                                noCompile = false;
                            }
                        }
                        // Example: file "A" is uncompiled, has no compiled POU, and one of its
                        // POUs is called from FB file "B", which has a compiled POU. Then "A" is
                        // added and the search over elemFiles stops.
                        if (noCompile == true)
                        {
                            NoUseList.Add(item.Name);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>構造体ファイルの確認</summary>
        private uint CheckStructureNoUseFile(PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            // プログラム関連のもので、構造体共通データ設定が含まれているかチェック
            bool bUse = false;
            // Scans checked items for any program, FB/FUN, structure data or common label kind, PC
            // or safety. The first match is enough.
            for (int i = 0; i < stPcReadWriteItemDataList.ItemDataList.Count; i++)
            {
                if (stPcReadWriteItemDataList.ItemDataList[i].Cheked)
                {
                    if (((int)TreeItemKind.PCMainProgram == stPcReadWriteItemDataList.ItemDataList[i].Kind) ||
                        ((int)TreeItemKind.PCFbProgram == stPcReadWriteItemDataList.ItemDataList[i].Kind) ||
                        ((int)TreeItemKind.PCFunProgram == stPcReadWriteItemDataList.ItemDataList[i].Kind) ||
                        ((int)TreeItemKind.PCStructureData == stPcReadWriteItemDataList.ItemDataList[i].Kind) ||
                        ((int)TreeItemKind.SafetyMainProgram == stPcReadWriteItemDataList.ItemDataList[i].Kind) ||
                        ((int)TreeItemKind.SafetyFbProgram == stPcReadWriteItemDataList.ItemDataList[i].Kind) ||
                        ((int)TreeItemKind.SafetyFunProgram == stPcReadWriteItemDataList.ItemDataList[i].Kind) ||
                        ((int)TreeItemKind.PCCommonLabel == stPcReadWriteItemDataList.ItemDataList[i].Kind) ||
                        ((int)TreeItemKind.SafetyCommonLabel == stPcReadWriteItemDataList.ItemDataList[i].Kind))
                    {
                        bUse = true;
                        break;
                    }
                }
            }

            // With no such item checked, structure data is not examined and 0 is returned.
            if (bUse)
            {
                bool bNoUseData = false;
                using (EntityProvider entityProvider = new EntityProvider())
                {
                    IRoot project = (IRoot)entityProvider.FindRoot("Project");
                    // Only structure data whose Name has no '@' counts. If any of them is
                    // compiled, the check passes at once with 0, even if uncompiled ones were seen
                    // before it.
                    foreach (IElement elembase in project.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StructureData) ?? new IElement[0])
                    {
                        // @を含まない場合
                        if (-1 == elembase.Name.IndexOf('@'))
                        {
                            // Each structure data element is cast to ICompilableData to read
                            // CompiledFlag.
                            ICompilableData elem = (ICompilableData)elembase;
                            if (true == elem.CompiledFlag)
                            {
                                // コンパイル済みが存在する場合
                                return 0;
                            }
                            // Set when a name without '@' is found uncompiled. A project with no
                            // such structure data leaves it false, and no prompt appears.
                            bNoUseData = true;
                        }
                    }

                }
                if (bNoUseData)
                {
                    string sMessage = "";
                    // Read mode uses one message text, and every other mode uses the other.
                    if (tabMode.Read == TabMode)
                    {
                        sMessage = this.m_pcReadWriteCtrl.GetString(GXW3StringID.String_ID3000288);
                    }
                    else
                    {
                        sMessage = this.m_pcReadWriteCtrl.GetString(GXW3StringID.String_ID3000290);
                    }

                    // Yes, the default button, continues with 0. No returns 2.
                    if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(sMessage, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                    {
                        return 2;
                    }
                }
            }
            return 0;
        }

        #endregion

        #region 仮想メソッド

        /// <summary>
        /// プログラム使用可否チェック
        /// </summary>
        /// <param name="bCheck">チェックされているか</param>
        /// <param name="bCheckSD">Safetyファイルがチェックされているか</param>
        /// <param name="NodeList">選択されているノードの情報</param>
        public virtual bool CheckAllProgramWrite(TreeGridView treeGridData, out bool bCheck, out bool bCheckSD, ref List<TreeGridNode> NodeList)
        {
            // The base version accepts everything and reports no checked program and no checked
            // safety file. NodeList is left as passed.
            bCheck = false;
            bCheckSD = false;
            return true;
        }

        #endregion

        #region 読込ツリー生成関連

        /////////////////////////////////////////////////////
        //データ読込用ツリー作成
        /////////////////////////////////////////////////////
        public void CreateReadChildSlaveUnitTree(TreeGridNode ProjectNode, List<FileTreeItemData> list, int iDetailButton, bool bSafety = false)
        {
            //非セーフティ操作の場合
            if (!bSafety)
            {
                /** ネットワークパラメータ設定 **/
                // 親ノード
                CreateReadChildTree(
                    TreeItemKind.CCIENexusSetingFolder,      // ファイル種別（子ノードに表示と判断する種別）
                    TreeItemKind.SlaveUnitParameter,         // ファイル種別（親ノードに表示する文字列決定に使用）
                    m_pcReadWriteCtrl.GetString(GXW3StringID.String_ID2000650),    // 親ノードの表示文字列
                    ProjectNode,                                        // 親ノード
                    list,                                               // ファイルのリスト
                    iDetailButton                                      // 詳細ボタン表示種別
                    );

            }
            else
            {
                //セーフティ操作で、親ノード作成
                /** ネットワークパラメータ設定(セーフ) **/
                CreateReadSafetyChildTree(
                    TreeItemKind.CCIENexusSetingFolder,     // ファイル種別（子ノードに表示と判断する種別）
                    TreeItemKind.SafetySlaveUnitParameter,       // ファイル種別（親ノードに表示する文字列決定に使用）
                    TreeItemKind.SafetySlaveUnitParameter,       // ファイル種別（子ノードに表示する文字列決定に使用）
                    TreeItemKind.SlaveUnitParameter,             // ファイル種別（SDカード用）
                    m_pcReadWriteCtrl.GetString(GXW3StringID.String_ID2000650),     // 親ノードの表示文字列
                    ProjectNode,                                        // 親ノード
                    list,                                               // ファイルのリスト
                    iDetailButton                                       // 詳細ボタン表示種別
                    );
            }

        }

        #endregion

        #region 書込ツリー生成関連

        /// <summary>
        /// 書込ツリー 子ノード作成
        /// </summary>
        /// <param name="bForVerify">ペリフェラル時用フラグ</param>
        public void CreateWriteChildSlaveUnitTree(string szFileKind, TreeGridNode TreeBaseitem, List<FileTreeItemData> list, int DetailButton, bool bSDCardChk, bool bForVerify = false)
        {
            // filenode is the group row under TreeBaseitem. It is created on the first slave unit
            // item, so a list with no such item adds nothing.
            TreeGridNode filenode = null;

            string szDetailName1 = "";
            string szDetailName2 = "";
            bool bFileInstalled = false;

            // DetailButton 1 puts the detail text on the group row. DetailButton 2 puts it on each
            // file row, which then also gets a button in cell 5. Any other value leaves both texts
            // empty.
            if (1 == DetailButton)
            {

                szDetailName1 = this.m_pcReadWriteCtrl.GetString(GXW3StringID.String_ID2000005);

            }
            else if (2 == DetailButton)
            {

                szDetailName2 = this.m_pcReadWriteCtrl.GetString(GXW3StringID.String_ID2000005);
            }

            foreach (FileTreeItemData item in list)
            {
                //タイプで処理
                if (TreeItemKind.SlaveUnitParameter == item.Kind ||
                    TreeItemKind.SafetySlaveUnitParameter == item.Kind)
                {
                    if (false == bFileInstalled)
                    {
                        // The group row shows szFileKind and the detail text set for DetailButton
                        // 1, and gets an unchecked checkbox in cell 2.
                        filenode = TreeBaseitem.Nodes.Add(null,
                        szFileKind,                                                     
                        false,                                                          
                        null,
                        null,
                        szDetailName1,                                                  
                        null,                                                           
                        null,                                                            
                        null);
                        // The group row gets its own background, a bold colored name cell and the
                        // folder image, which set it apart from file rows.
                        filenode.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
                        filenode.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
                        filenode.Cells[1].Style.Font = new Font(DefaultFont, FontStyle.Bold);
                        filenode.ImageIndex = (int)TreeItemKind.ProjectFolder;
                        filenode.Cells[2] = CreateItemCheckBox(false);
                        bFileInstalled = true;
                    }

                    // The file row shows FileName, the detail text set for DetailButton 2, and the
                    // element Id as text, with an unchecked checkbox in cell 2.
                    TreeGridNode node1 = filenode.Nodes.Add(null,
                    item.FileName,                                                      
                    false,                                                              
                    null,
                    null,
                    szDetailName2,                                                      
                    "",                                                                 
                    "-",                                                                
                    this.m_pcReadWriteCtrl.GetString(GXW3StringID.String_ID2000501),  
                    item.ElementID.ToString(),                                       
                    null);
                    node1.Cells[2] = CreateItemCheckBox(false);
                    //ドライブ2（ユニット1）のみ選択できる
                    if ((TreeItemKind.SlaveUnitParameter == item.Kind) && m_bArea && m_bReady)
                    {
                        // Cell 3 checkboxes are added to both the group row and the file row, only
                        // for non-safety SlaveUnitParameter items and only while m_bArea and
                        // m_bReady are true. CreateFileTreeInfoSlaveUnitParam reads cell 3 as the
                        // area selection.
                        filenode.Cells[3] = CreateItemCheckBox(false);
                        node1.Cells[3] = CreateItemCheckBox(false);
                    }

                    // Non-empty only when DetailButton was 2.
                    if (0 < szDetailName2.Length)
                    {
                        node1.Cells[5] = CreateItemButton();
                    }

                    // ImageIndex stores the item kind. CreateFileTreeInfoSlaveUnitParam matches
                    // rows to file entries by this value.
                    node1.ImageIndex = (int)item.Kind;
                }
            }
        }

        #endregion

        #region ツリーアイテム作成

        /// <summary>
        /// スレーブユニットパラメータツリー構築
        /// </summary>
        /// <param name="eMode">操作種別</param>
        /// <param name="FileData"> ツリー構築状況用ワーク配列</param>
        public bool CreateTreeSlaveUnitParamItem(uint uiDriveNo, Mode eMode, out List<FileTreeItemData> FileData)
        {
            // FileData is always assigned, and stays empty when no parameter exists.
            FileData = new List<FileTreeItemData>();

            // Keyed by the safety flag: false is the normal slave unit parameter and is always
            // added, true is the safety one. The key is passed as the safety argument to the
            // controller and existence-flag calls.
            Dictionary<bool, PcReadWriteItemDataKey> SlaveUnitDic = new Dictionary<bool, PcReadWriteItemDataKey>();
            SlaveUnitDic.Add(false, new PcReadWriteItemDataKey(m_pcReadWriteCtrl.GetString(GXW3StringID.String_ID2000651),
                                                               TreeItemKind.SlaveUnitParameter));
            //セーフティ操作でドライブ4が指定された場合のみ追加
            if (Mode.MemCardRead != eMode && m_pcReadWriteCtrl.IsSafetyTree(eMode) == true && 4 == (ushort)uiDriveNo)
            {
                // Example: a safety tree on drive 4 probes both entries, while drive 2, or a
                // memory card read, probes only the false entry.
                SlaveUnitDic.Add(true, new PcReadWriteItemDataKey(m_pcReadWriteCtrl.GetString(GXW3StringID.String_ID2000653),
                                                               TreeItemKind.SafetySlaveUnitParameter));
            }

            bool AddFlag = false;
            foreach (KeyValuePair<bool, PcReadWriteItemDataKey> item in SlaveUnitDic)
            {
                uint ret = 0;
                int iFileSize = 0;

                // 表示前に全て存在しない設定に初期化する
                SetExistSlaveUnitParam(false, item.Key, (ushort)uiDriveNo);
                // ユニットパラメータ存在チェック
                ret = m_pcReadWriteCtrl.UpdateSlaveUnitItemDataList((ushort)uiDriveNo, item.Key);
                // The existence flag was reset to false before probing, so a failed update
                // (nonzero ret) or a missing setting leaves it false.
                if (0 == ret)
                {
                    bool Exist = false;
                    // Exist is set by GetSlaveUnitSettingTotalSize, and the returned size becomes
                    // the entry's file size.
                    iFileSize = m_pcReadWriteCtrl.GetSlaveUnitSettingTotalSize((ushort)uiDriveNo, item.Key, ref Exist);
                    if (Exist)
                    {
                        // ツリー構築
                        FileTreeItemData pcFileItemData = new FileTreeItemData(false, item.Value.kind, item.Value.fileName, 0, 0, uiDriveNo, "", (ulong)iFileSize, DateTime.Now, true, false);
                        // The entry carries the key's kind and display name, the drive number, the
                        // size cast to ulong and the current time.
                        FileData.Add(pcFileItemData);

                        // ユニットパラメータ存在設定ON
                        SetExistSlaveUnitParam(true, item.Key, (ushort)uiDriveNo);
                        AddFlag = true;
                    }
                }
            }
            // True when at least one entry was added for any key.
            return AddFlag;
        }

        /// <summary>
        /// ツリー情報よりファイル情報を作成する
        /// </summary>
        /// <param name="FileTreeList">ファイルツリー構成</param>
        /// <param name="Items">選択ノードが格納されたツリー</param>
        /// <param name="stPcWriteItemDataList">ノードより生成されたファイル情報</param>
        /// <returns>true：ファイル情報作成された false：作成されていない</returns>
        private bool CreateFileTreeInfoSlaveUnitParam(List<FileTreeItemData> FileTreeList, TreeGridNode Items, List<PcReadWriteItemData> stPcWriteItemDataList)
        {
            // Every child row is compared with every FileTreeList entry, so each matching pair can
            // add its own PcReadWriteItemData.
            bool bCreate = false;
            for (int i = 0; i < Items.Nodes.Count; i++)
            {
                for (int j = 0; j < FileTreeList.Count(); j++)
                {
                    // Tree nodes are matched to file entries by image index: SlaveUnitParameter for
                    // the normal kind and SafetySlaveUnitParameter for the safety kind (the kind an item shows).
                    if (((TreeItemKind.SlaveUnitParameter == FileTreeList[j].Kind) &&
                         ((int)TreeItemKind.SlaveUnitParameter == Items.Nodes[i].ImageIndex)) ||
                        ((TreeItemKind.SafetySlaveUnitParameter == FileTreeList[j].Kind) &&
                         ((int)TreeItemKind.SafetySlaveUnitParameter == Items.Nodes[i].ImageIndex)))
                    {
                        bool bTargetParam = false;
                        bool bSelect = false;
                        bool bArea = false;
                        // A cell value is read as bool only when it is set, and a null cell counts
                        // as unticked. Cell 2 is the select box and cell 3 the area box.
                        if (null != Items.Nodes[i].Cells[2].Value)
                        {
                            bSelect = (bool)Items.Nodes[i].Cells[2].Value;
                        }
                        if (null != Items.Nodes[i].Cells[3].Value)
                        {
                            bArea = (bool)Items.Nodes[i].Cells[3].Value;
                        }

                        if (bSelect || bArea)
                        {
                            // In write-type modes (anything except Read, Verify, MemCardRead,
                            // Delete and UserRead), any ticked row is taken. In those read-type
                            // modes, a ticked select box needs drive 4 on both row and entry, and
                            // a ticked area box needs drive 2 on both. For example, select ticked
                            // on drive 4 passes, while area ticked on drive 4 fails.
                            if ((tabMode.Read != this.TabMode && tabMode.Verify != this.TabMode && tabMode.MemCardRead != this.TabMode &&
                                 tabMode.Delete != this.TabMode && tabMode.UserRead != this.TabMode) ||
                                ((!bSelect || (4 == GetDriveNo(Items.Nodes[i]) && 4 == FileTreeList[j].DriveNo)) &&
                                 (!bArea || (2 == GetDriveNo(Items.Nodes[i]) && 2 == FileTreeList[j].DriveNo))))
                            {
                                // 書き込みファイル作成
                                bTargetParam = true;
                                // bTargetParam is always true here. Drive number and file size
                                // come from the row; name, detail Id, kind and time come from the
                                // file entry.
                                PcReadWriteItemData stAddUnitData = CreateFileData(bTargetParam,
                                                                                   FileTreeList[j].FileName,
                                                                                   GetDriveNo(Items.Nodes[i]),
                                                                                   0,
                                                                                   FileTreeList[j].DetailDataID,
                                                                                   (int)FileTreeList[j].Kind,
                                                                                   FileTreeList[j].time,
                                                                                   0,
                                                                                   GetFileSize(Items.Nodes[i]),
                                                                                   0);
                                stPcWriteItemDataList.Add(stAddUnitData);
                                bCreate = true;
                            }
                        }
                    }
                }
            }
            // True when at least one entry was appended to stPcWriteItemDataList.
            return bCreate;
        }


        #endregion

        #region ユニットパラメータの設定ステータスチェック

        /// <summary>
        /// 選択されたファイルから選択上ドライバにおけるパラメータ情報を見て判定する
        /// 読み込み系
        /// </summary>
        /// <param name="itemData">選択ファイル情報</param>
        /// <param name="bSlaveUnitParamChecked">ネットワークパラメータチェック状況</param>
        /// <param name="bUnitParamChecked_Nexus">リモートI/Oパラメータチェック状況</param>
        protected void CheckReadItemCheckStatus_Nexus(PcReadWriteItemData itemData, ref bool[] bSlaveUnitParamChecked, ref bool[] bUnitParamChecked_Nexus, ref bool[] bSlaveUnitParamExistence)
        {
            // Slot 0 of each array holds the non-safety state and slot 1 the safety state, so the
            // arrays need two elements for the safety kinds. Kinds not listed leave the arrays
            // unchanged.
            int iFileKind = itemData.Kind;
            ushort usDriveNo = (ushort)itemData.DriveNo;

            // 選択ファイルが「Nexusパラメータ設定データ」の場合
            if ((int)TreeItemKind.SlaveUnitParameter == iFileKind)
            {
                // ドライブ4のチェックON
                bSlaveUnitParamChecked[0] = true;
            }// 選択ファイルが「ユニットパラメータ設定データ」の場合
            else if ((int)TreeItemKind.NexusUnitParameter == iFileKind)
            {
                //フラグを戻り値のワーク配列にセット
                bUnitParamChecked_Nexus[0] = true;
                // Existence comes from the flag that CreateTreeSlaveUnitParamItem stored for this
                // drive and safety flag.
                bSlaveUnitParamExistence[0] = GetExistSlaveUnitParam(false, (ushort)usDriveNo);
            }// 選択ファイルが「Nexusパラメータ設定データ」の場合
            else if ((int)TreeItemKind.SafetySlaveUnitParameter == iFileKind)
            {
                // ドライブ4のチェックON
                bSlaveUnitParamChecked[1] = true;
            }// 選択ファイルが「ユニットパラメータ設定データ」の場合
            else if ((int)TreeItemKind.SafetyUnitParameter == iFileKind)
            {
                //フラグを戻り値のワーク配列にセット
                bUnitParamChecked_Nexus[1] = true;
                bSlaveUnitParamExistence[1] = GetExistSlaveUnitParam(true, (ushort)usDriveNo);
            }
        }

        /// <summary>
        /// Nexusパラメータ作成状態チェック
        /// 読込時
        /// </summary>
        /// <param name="bSelectUnitParam">選択状態（セーフティ＆非セーフティ）</param>
        /// <param name="bSelectSlaveUnitParam">ユニットパラメータ選択状態</param>
        /// <param name="bExist_SlaveUnitParam">セーフティ用ユニットパラメータの作成状態判定用</param>
        /// <returns>true：読込処理継続、false：読込処理中止</returns>
        protected bool CheckSlaveUnitSettingToRead(bool[] bSelectUnitParam, bool[] bSelectSlaveUnitParam, bool[] bExist_SlaveUnitParam)
        {
            // Becomes false as soon as any of up to three Yes/No prompts is answered No. Every
            // prompt defaults to No (Button2).
            bool bRet = true;

            // Stage 1 prompts when a slave unit parameter is selected in a slot whose unit
            // parameter is not selected. For example, bSelectSlaveUnitParam {true,false} with
            // bSelectUnitParam {false,false} prompts here.
            if ((bSelectSlaveUnitParam[0] && (!bSelectUnitParam[0])) ||
                (bSelectSlaveUnitParam[1] && (!bSelectUnitParam[1])))
            {
                string strButtonString = string.Empty;
                // Read mode and the other modes use different message texts.
                if (TabMode == tabMode.Read)
                {
                    strButtonString = this.m_pcReadWriteCtrl.GetString(GXW3StringID.String_ID3000301);
                }
                else
                {
                    strButtonString = this.m_pcReadWriteCtrl.GetString(GXW3StringID.String_ID3000328);
                }
                if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(strButtonString, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2))
                {
                    bRet = false;
                }
            }
            else
            {
                // ネットワーク/リモートI/Oパラメータ作成設定の必要がない場合
                if (!bSelectSlaveUnitParam[0] && bSelectUnitParam[0] ||
                    !bSelectSlaveUnitParam[1] && bSelectUnitParam[1])
                {
                    // パラメータが存在するＰＬＣから読み込んだ場合
                    if (!bSelectSlaveUnitParam[0] && bExist_SlaveUnitParam[0] ||
                        !bSelectSlaveUnitParam[1] && bExist_SlaveUnitParam[1])
                    {
                        // Stage 2 prompts only when a unit parameter is selected without its slave
                        // unit parameter and the PLC reported a slave unit parameter as existing.
                        // The two conditions are tested per slot, independently of each other.
                        if (TabMode == tabMode.Read)
                        {
                            if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(this.m_pcReadWriteCtrl.GetString(GXW3StringID.String_ID3000300), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2))
                            {
                                bRet = false;
                            }
                        }
                        else
                        {
                            if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(this.m_pcReadWriteCtrl.GetString(GXW3StringID.String_ID3000306), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2))
                            {
                                bRet = false;
                            }
                        }
                    }
                }

            }
            // Stage 3 runs only if no earlier prompt was refused.
            if (bRet)
            {
                // ネットワーク/リモートI/Oパラメータ設定ファイルのチェックが入っている場合
                if (bSelectSlaveUnitParam[0] || bSelectSlaveUnitParam[1])
                {
                    // 新規読込の場合は確認メッセージを表示しない
                    if (!ParentDialog.NewReadFlag)
                    {
                        // Shown whenever any slave unit parameter is selected, unless
                        // ParentDialog.NewReadFlag is set.
                        if (DialogResult.No == PLCDataOperationMessage.Instance.ShowSelectDialog(this.m_pcReadWriteCtrl.GetString(GXW3StringID.String_ID3000302), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2))
                        {
                            bRet = false;
                        }
                    }
                }
            }

            return bRet;
        }

        #endregion
    }
}
