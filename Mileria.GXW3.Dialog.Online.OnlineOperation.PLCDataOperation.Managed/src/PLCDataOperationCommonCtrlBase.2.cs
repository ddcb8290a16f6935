/*
 * Builds FileTreeItemData entries for a project's FB/FUN files, global label sets, global and
 * local label initial values and device memory, and appends them to a list the caller supplies.
 * The listing methods return false only when the input array is null, the project root is missing,
 * or there are no FB/FUN files. Several listings first put their input into project-tree order
 * through GetProjectSortArray. That method walks the tree-view folders and maps each leaf back to
 * its project element through the tree/project bridge. Elements are filtered by having a parent
 * and by CheckElement, CheckGlobalLabelElement or the label-initial-value checks, and each entry
 * carries a compile-state flag from GetCompileFlg.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Online;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using System.Linq;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// PLCデータ操作共通
    /// </summary>
    public partial class PLCDataOperationCommonCtrlBase : IDisposable
    {
        /// <summary>
        /// FBFUN一覧の取得(通信共通)
        /// </summary>
        /// <returns></returns>
        internal bool GetFileTreeItemFBFUN(List<FileTreeItemData> list)
        {
            // The root is looked up to confirm that a project is open, and later it supplies the
            // modified date for the SlibFbFile entry.
            IRoot rootElement = null;
            List<IElement> elemlist;

            using (EntityProvider entityProvider = new EntityProvider())
            {
                rootElement = entityProvider.FindRoot("Project");
                if (null == rootElement)
                {
                    return false;
                }
            }

            // FbFile elements are collected before FunFile elements, and the unordered fallback
            // below emits them in this order.
            elemlist = new List<IElement>();
            foreach (IElement element in rootElement.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbFile))
            {
                elemlist.Add(element);
            }
            foreach (IElement element in rootElement.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunFile))
            {
                elemlist.Add(element);
            }

            // With no FB or FUN file at all the method reports failure and leaves list untouched.
            if (1 > elemlist.Count)
            {
                return false;
            }

            // The support value decides how drive numbers are assigned below: 4 and 5 go to
            // GetDriveNoForM2G, and any other value keeps drive 4.
            int nIncSys = GetSupportInfo(1, 26300);
            {
                List<ulong> idList = new List<ulong>();
                // プロジェクト内の要素の場合、ツリー順に取得
                if (1 < elemlist.Count()) 
                {
                    // Tree order is fetched only when there is more than one element to sort; with
                    // a single element idList stays empty and the fallback loop runs.
                    IElement[] procRes = GetProjectSortArray();
                    foreach (IElement elem in procRes)
                    {
                        idList.Add(elem.Id);
                    }
                }

                // idList can also be empty when the tree holds no matching folders, which again
                // sends control to the unordered loop.
                if (0 < idList.Count)
                {
                    // Set once the SlibFbFile entry has been emitted, so the name-based rule below
                    // adds it at most once.
                    bool bChangeFlag = false;

                    // Output order follows the tree ids, not elemlist: for tree ids [7, 3],
                    // element 7's entry is appended before element 3's. Elements whose id never
                    // appears in idList are not listed, except through the SlibFbFile rule.
                    for (int i = 0; i < idList.Count; i++)
                    {
                        foreach (IElement elem in elemlist)
                        {
                            TreeItemKind Kind = GetTreeItemKind(elem);

                            // SlibFbFile of kind Fb is accepted the first time the inner loop
                            // reaches it, whatever its id, so it is listed even when the tree
                            // order does not contain it.
                            if (idList[i] == elem.Id || ("SlibFbFile" == elem.Name && TreeItemKind.Fb == Kind && false == bChangeFlag))
                            {
                                // bRes stays false for every entry except SlibFbFile, where it
                                // carries the compile flag.
                                bool bRes = false;
                                // Elements without a parent, library container files and kind/type
                                // mismatches rejected by CheckElement produce no entry.
                                if (null != elem.Parent && true == CheckElement(elem, Kind))
                                {
                                    // Records in m_bIsExistLabel whether this element holds any
                                    // label; once the flag is set, the call does nothing.
                                    IsExistLabelLocal(elem);

                                    string title = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)elem).Title;
                                    System.DateTime modifieddate = new System.DateTime();
                                    if ("SlibFbFile" != elem.Name)
                                    {
                                        modifieddate = elem.ModifiedDate.ToLocalTime();
                                    }
                                    else
                                    {
                                        // SlibFbFile takes the project root's modified date
                                        // instead of its own, and sets bChangeFlag so the name
                                        // rule cannot fire again.
                                        modifieddate = rootElement.ModifiedDate.ToLocalTime();
                                        bChangeFlag = true;
                                        bRes = GetCompileFlg(elem, Kind);
                                    }
                                    // D3以前の場合、ドライブ番号を'4'で固定
                                    ulong ulDrive = 4;
                                    // Only support values 4 and 5 ask GetDriveNoForM2G for a drive
                                    // per kind, passing the kind as its integer value.
                                    if (nIncSys == 4 || nIncSys == 5)
                                    {
                                        ulDrive = (ulong)GetDriveNoForM2G((int)Kind);
                                    }

                                    // The entry carries detail data from CreateDeteilDataElement
                                    // and the compile state from GetCompileFlg. Its last flag is
                                    // fixed false here, while the device-memory listing computes
                                    // it.
                                    list.Add(new FileTreeItemData(bRes, Kind, elem.Name, elem.Id, CreateDeteilDataElement(elem, Kind), ulDrive, title, 0, modifieddate, GetCompileFlg(elem, Kind), false));
                                }
                            }
                        }
                    }

                    // The ordered branch returns here, so the loop below runs only when no tree
                    // order was available.
                    return true;
                }
                 // Fallback path: elements are emitted in collection order, all FbFile before all
                 // FunFile. SlibFbFile needs no once-only guard because each element is visited
                 // exactly once.
                 foreach (IElement elem in elemlist)
                 {
                    TreeItemKind Kind = GetTreeItemKind(elem);

                    bool bRes = false;
                    if (null != elem.Parent && true == CheckElement(elem, Kind))
                    {
                        IsExistLabelLocal(elem);

                        string title = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)elem).Title;
                        System.DateTime modifieddate = new System.DateTime();
                        if ("SlibFbFile" != elem.Name)
                        {
                            modifieddate = elem.ModifiedDate.ToLocalTime();
                        }
                        else
                        {
                            modifieddate = rootElement.ModifiedDate.ToLocalTime();
                            bRes = GetCompileFlg(elem, Kind);
                        }
                        // D3以前の場合、ドライブ番号を'4'で固定
                        ulong ulDrive = 4;
                        if (nIncSys == 4 || nIncSys == 5)
                        {
                            ulDrive = (ulong)GetDriveNoForM2G((int)Kind);
                        }
                        list.Add(new FileTreeItemData(bRes, Kind, elem.Name, elem.Id, CreateDeteilDataElement(elem, Kind), ulDrive,title, 0, modifieddate, GetCompileFlg(elem, Kind), false));
                    }
                 }
                // Returns true even when every element was filtered out and nothing was added.
                return true;
            }
        }

        /// <summary>
        /// FBFUN種別判定
        /// </summary>
        /// <returns></returns>
        private TreeItemKind GetTreeItemKind(IElement Element)
        {
            // Any type not matched below maps to ProjectFolder. The comparisons use Project.Types
            // constants, not the TreeView.Types constants used during tree traversal.
            TreeItemKind Kind = TreeItemKind.ProjectFolder;
            if (Element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProgramFile)
            {
                Kind = TreeItemKind.Program;
            }
            else if (Element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyProgramFile)
            {
                Kind = TreeItemKind.SafetyProgram;
            }
            else if (Element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbFile)
            {
                Kind = TreeItemKind.Fb;
            }
            else if (Element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunFile)
            {
                Kind = TreeItemKind.Fun;
            }
            else if (Element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyFbFile)
            {
                Kind = TreeItemKind.SafetyFbFile;
            }
            else if (Element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyFunFile)
            {
                Kind = TreeItemKind.SafetyFunFile;
            }

            return Kind;
        }

        /// <summary>
        /// プロジェクトツリーのツリー順に要素を取得する
        /// </summary>
        /// <returns></returns>
        private IElement[] GetProjectSortArray()
        {
            // Collects project elements in tree-view order. The list stays empty when no project
            // root exists, which makes callers fall back to unordered output.
            List<IElement> SerchElements = new List<IElement>();
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot rootElement = entityProvider.FindRoot("Project");
                if (null != rootElement)
                {
                    // The bridge translates tree-view element ids into project element ids and is
                    // shared by every recursive call below.
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge BridgeFolder = rootElement.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge;

                    // The folder categories are visited in this fixed sequence. All program files
                    // therefore come before FB/FUN files, then local device comments, device
                    // initial values and device memory.
                    List<uint> findTypes = new List<uint>();
                    findTypes.Add(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ProgramFolder);
                    findTypes.Add(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.FbAndFunFolder);
                    findTypes.Add(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.LocalDeviceCommentFolder);
                    findTypes.Add(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.DeviceInitialValueFolder);
                    findTypes.Add(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.DeviceMemoryFolder);

                    foreach (uint findType in findTypes)
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewCategory Folder = rootElement.FindFirstDescendant(findType) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewCategory;

                        // A folder that does not exist comes back as null and is skipped by the
                        // callee's null check.
                        GetProjectElementTreeViewOrder(Folder, entityProvider, BridgeFolder, ref SerchElements);
                    }
                }
                // The array is built before the provider is disposed at the end of the using
                // block.
                return SerchElements.ToArray();
            }
        }

        /// <summary>
        /// プロジェクトツリーの順に要素を取得する
        /// </summary>
        /// <returns></returns>
        private void GetProjectElementTreeViewOrder(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewCategory target, EntityProvider provider, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge bridge, ref List<IElement> serchElements)
        {
            // Null arrives both for absent top-level folders and for children that are not
            // ITreeViewCategory, and it ends recursion on those branches.
            if (target == null)
            {
                return;
            }

            // GetSortIdList supplies the children in displayed order; ids that no longer resolve
            // to an element are skipped.
            foreach (ulong id in target.GetSortIdList())
            {
                IElement treeElem = provider.FindElement(id);
                if (treeElem != null)
                {
                    // These TreeView.Types values mark leaf items; any other element is treated as
                    // a possible subfolder.
                    if ((null != treeElem)
                         && ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ProgramFile == treeElem.Type)
                            || (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.FbFile == treeElem.Type)
                            || (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.FunFile == treeElem.Type)
                            || (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.SafetyProgramFile == treeElem.Type)
                            || (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.SafetyFbFile == treeElem.Type)
                            || (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.SafetyFunFile == treeElem.Type)
                            || (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.LocalDeviceComment == treeElem.Type)
                            || (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.DeviceMemory == treeElem.Type)
                            || (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.DeviceInitialValue == treeElem.Type)))
                    {
                        // The leaf's tree id is translated through the bridge, and the resolved
                        // project element is appended, so the list holds project elements rather
                        // than tree nodes.
                        IElement pjElem = provider.FindElement(bridge.GetProjectElementId(treeElem.Id));
                        serchElements.Add(pjElem);
                    }
                    else
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewCategory pjElemFolder = treeElem as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewCategory;

                        // Depth-first recursion inserts a subfolder's contents where the subfolder
                        // sits among its siblings: children [A, Folder{B, C}, D] yield A, B, C, D.
                        GetProjectElementTreeViewOrder(pjElemFolder, provider, bridge, ref serchElements);
                    }
                }
            }
        }

        /// <summary>
        /// 要素のチェック
        /// </summary>
        /// <returns></returns>
		internal bool CheckElement(IElement Element, TreeItemKind Kind)
        {
            // Starts as accepted, and each rule below can only clear the flag, so the rules are
            // independent and their order does not change the result.
            bool Ret = true;
            // The containers MlibFbFile (for Fb) and MlibFunFile or SlibFunFile (for Fun) are
            // excluded. SlibFbFile is not excluded by any rule here.
            if ("MlibFbFile" == Element.Name && Kind == TreeItemKind.Fb)        // FB種別がライブラリの場合
            {
                Ret = false;
            }
            if (("MlibFunFile" == Element.Name || "SlibFunFile" == Element.Name)    // FUN種別がライブラリの場合
                    && Kind == TreeItemKind.Fun)
            {
                Ret = false;
            }

            // MemoryDump is rejected only for the device-memory and file-register kinds; under any
            // other kind it passes.
            if ("MemoryDump" == Element.Name)
            {
                if (TreeItemKind.DeviceMemory == Kind
                    || TreeItemKind.FileRegstor == Kind
                    || TreeItemKind.TagFbFileRegstor == Kind
                    || TreeItemKind.ExFileRegister == Kind)
                {
                    Ret = false;
                }
            }
            // These rules reject safety file types when a non-safety kind is passed.
            // GetTreeItemKind never produces such pairs, so they arise only when the caller
            // supplies Kind separately from the element type.
            if (Kind == TreeItemKind.Program && Element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyProgramFile)
            {
                Ret = false;
            }
            if (Kind == TreeItemKind.Fb && Element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyFbFile)
            {
                Ret = false;
            }
            if (Kind == TreeItemKind.Fun && Element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyFunFile)
            {
                Ret = false;
            }
            if (Kind == TreeItemKind.LocalLabelInit && Element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyProgramFile)
            {
                Ret = false;
            }
            
            return Ret;
        }
        
        /// <summary>
        /// GLBLINF一覧の取得
        /// </summary>
        /// <returns></returns>
        internal bool GetFileTreeItemGlobalLabel(Mileria.GXW3.Entity.Managed.Framework.IElement[] ElementList, List<FileTreeItemData> list, TreeItemKind Kind)
        {
            List<IElement> elementList = new List<IElement>();
            elementList.Clear();
            // Display names are resolved first. The support-value override runs before the safety
            // overrides, so the safety kinds keep their own names.
            string szFileName = GetString(GXW3StringID.S_PROJECT_GLOBALLABEL);
            string szInvFileName = GetString(GXW3StringID.S_PROJECT_LABELALLOCATION);
            // Only the two safety kinds change the allocation entry's kind; for every other kind
            // it stays GlobalLabelAllocation.
            TreeItemKind LabelAllocationKind = TreeItemKind.GlobalLabelAllocation;

            int nIncSys = GetSupportInfo(1, 26300);
            if (4 == nIncSys || 5 == nIncSys)
            {
                szFileName = GetString(GXW3StringID.S_VMPROJECT_GLOBALLABEL);
            }

            if(TreeItemKind.SafetyGlobalLabel == Kind)
            {
                szFileName = GetString(GXW3StringID.S_SAFETY_GLOBALLABEL);
                szInvFileName = GetString(GXW3StringID.S_SAFETY_GLOBALLABEL_ALLOCATION);
                LabelAllocationKind = TreeItemKind.SafetyGlobalLabelAllocation;
            }
            else if (TreeItemKind.SafetyCommonGlobalLabel == Kind)
            {
                szFileName = GetString(GXW3StringID.S_COMMONSAFETY_GLOBALLABEL);
                szInvFileName = GetString(GXW3StringID.S_COMMONSAFETY_GLOBALLABEL_ALLOCATION);
                LabelAllocationKind = TreeItemKind.SafetyCommonGlobalLabelAllocation;
            }

            // A null array is a failure, while an empty array is a successful call that adds
            // nothing.
            if (null == ElementList)
            {
                return false;
            }

            if (0 == ElementList.Count())
            {
                return true;
            }

            // bEnabledFlag latches false as soon as any accepted element is uncompiled.
            // bCompileFlag holds only the latest element's value.
            bool bCompileFlag = true;
            bool bEnabledFlag = true;
            // Starts at DateTime's default value, so the first accepted element's later date
            // replaces it; dt ends as the newest modification among accepted elements.
            System.DateTime dt = new System.DateTime();
            bool bLabelAllocationGLBLINF = false;
            ulong ulDrive = 4;

            // The allocation query runs only for the plain GlobalLabel kind, and only outside
            // memory-card read/write mode or when the support value is 4 or 5.
            if (!m_bMemCardReadWrite || 4 == nIncSys || 5 == nIncSys)
            {
                if (Kind == TreeItemKind.GlobalLabel)
                {
                    bLabelAllocationGLBLINF = CheckbLabelAllocationAll();
                }
            }

            foreach (var elem in ElementList)
            {
                // CheckGlobalLabelElement decides which elements belong to the requested kind;
                // only those affect the date, the compile state and the id.
                if (null != elem.Parent && true == CheckGlobalLabelElement(elem, Kind))
                {
                    elementList.Add(elem);
                    IsExistLabelGvl(elem);
                    bCompileFlag = GetCompileFlg(elem, Kind);
                    if (false == bCompileFlag)
                    {
                        bEnabledFlag = bCompileFlag;
                    }
                    if (elem.ModifiedDate > dt)
                    {
                        dt = elem.ModifiedDate;
                    }
                }
            }

            // If the filter removed every element, nothing is added and the call still succeeds.
            if (0 >= elementList.Count)
            {
                return true;
            }
            // D3以前の場合、ドライブ番号を'4'で固定
            ulDrive = 4;
            if (4 == nIncSys || 5 == nIncSys)
            {
                ulDrive = (ulong)GetDriveNoForM2G((int)Kind);
            }
            // All accepted elements collapse into one entry named from the string table, keyed by
            // the first accepted element's id, with no detail data and an empty title. For
            // example, three accepted elements with the second one uncompiled give one entry whose
            // enabled flag is false.
            list.Add(new FileTreeItemData(false, Kind, szFileName, elementList[0].Id, 0, ulDrive, "", 0, dt.ToLocalTime(), bEnabledFlag, false));
            // The label-allocation entry shares the same id, drive, date and enabled flag as the
            // main entry.
            if (bLabelAllocationGLBLINF)
            {
                list.Add(new FileTreeItemData(false, LabelAllocationKind, szInvFileName, elementList[0].Id, 0, ulDrive, "", 0, dt.ToLocalTime(), bEnabledFlag, false));
            }

            return true;
        }

        /// <summary>
        /// ラベル配置の有無を確認する
        /// </summary>
        /// <returns></returns>
        internal bool CheckbLabelAllocationAll()
        {
            // The trace message is built lazily by the lambda, and the using scope brackets the
            // service call for tracing.
            using (GXTrace<TracePLCDialong>.TraceIO(
                        () =>
                        {
                            return String.Format("CheckbLabelAllocationAll(...)");
                        }, null))
            {
                ILabelReferenceDataController objLabelDataController;
                // The label reference data controller comes from m_objServiceProvider; the method
                // returns whatever CheckGlobalLabelEXACCESS reports.
                m_objServiceProvider.ProvideService(
                        out objLabelDataController);
                return objLabelDataController.CheckGlobalLabelEXACCESS();
            }
        }

        /// <summary>
        /// GLBLINF一覧の取得
        /// </summary>
        /// <returns></returns>
		internal bool GetFileTreeItemGlobalLabelInit(Mileria.GXW3.Entity.Managed.Framework.IElement[] ElementList, List<FileTreeItemData> list, TreeItemKind Kind, List<ulong> labelInitialDataList, int pattern)
        {
            if (null == ElementList)
            {
                return false;
            }

            if (0 == ElementList.Count())
            {
                return true;
            }

            // Unlike the global-label listing, the drive is resolved before any filtering. The
            // file name below is chosen by the pattern argument, not by the support value.
            int nIncSys = GetSupportInfo(1, 26300);
            ulong ulDrive = 4;
            if (4 == nIncSys || 5 == nIncSys)
            {
                ulDrive = (ulong)GetDriveNoForM2G((int)Kind);
            }
            // Becomes true once any parented element passes the initial-value check and is not a
            // safety global label; only then is an entry produced.
            bool bLabelCheck = false;
            bool bCompileFlag = true;
            bool bEnabledFlag = true;
            System.DateTime dt = new System.DateTime();
            EntityProvider entity = new EntityProvider();

            foreach (IElement elem in ElementList)
            {
                // Every parented element feeds the compile state and the date, including elements
                // that later fail the initial-value or safety test.
                if (null != elem.Parent)
                {
                    bCompileFlag = GetCompileFlg(elem, Kind);
                    if (false == bCompileFlag)
                    {
                        bEnabledFlag = bCompileFlag;
                    }
                    if (elem.ModifiedDate > dt)
                    {
                        dt = elem.ModifiedDate;
                    }
                    // A null labelInitialDataList disables the filter, so every parented element
                    // qualifies. A non-null list requires a recorded initial value for the
                    // element.
                    if (null == labelInitialDataList || true == CheckLabelInitExist(Kind, elem, labelInitialDataList))
                    {
                        // The element is fetched again by ElemId so its type can be tested with
                        // IsDerived; safety and common-safety global labels never set bLabelCheck.
                        IElement childElem = entity.FindElement(elem.ElemId);
                        if (!entity.IsDerived(childElem.Type, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyCommonGlobalLabel)
                            && !entity.IsDerived(childElem.Type, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyGlobalLabel))
                        {
                            bLabelCheck = true;
                        }
                    }
                }
            }

            if (true == bLabelCheck)
            {
                string szFileName = "GLBLINF";
                if (4 == pattern || 5 == pattern)
                {
                    szFileName = GetString(GXW3StringID.S_VMPROJECT_COMMENT);
                }

                // The single aggregated entry is keyed by ElementList[0], which may not be the
                // element that satisfied the check.
                list.Add(new FileTreeItemData(false, Kind, szFileName, ElementList[0].Id, 0, ulDrive, "", 0, dt.ToLocalTime(), bEnabledFlag, false));
            }

            return true;
        }

		/// <summary>
		/// LOCALLABELINIT一覧の取得
		/// </summary>
		/// <returns></returns>
		internal bool GetFileTreeItemLocalLabelInit(Mileria.GXW3.Entity.Managed.Framework.IElement[] ElementList, List<FileTreeItemData> list, TreeItemKind Kind, List<ulong> labelInitialDataList)
		{
			if (null == ElementList)
			{
				return false;
			}

			// The root is fetched only to fail early when no project is open.
			IRoot rootElement = null;

			using (EntityProvider entityProvider = new EntityProvider())
			{
				rootElement = entityProvider.FindRoot("Project");
				if (null == rootElement)
				{
					return false;
				}
			}

            // Drive numbers follow the same support-value rule as the FB/FUN listing.
            int nIncSys = GetSupportInfo(1, 26300);
            ulong ulDrive = 4;
            if (4 == nIncSys || 5 == nIncSys)
            {
                ulDrive = (ulong)GetDriveNoForM2G((int)Kind);
            }

			// プロジェクト内の要素の場合、ツリー順に取得
			List<ulong> idList = new List<ulong>();
			
            // For an empty or single-element array no tree order is fetched and the unordered
            // branch runs, so an empty array returns true without adding entries.
            if (1 < ElementList.Count()) 
			{
				IElement[] procRes = GetProjectSortArray();
				foreach(IElement elem in procRes)
				{
					idList.Add(elem.Id);
				}
			}

			if (0 < idList.Count)
			{
				// Output follows tree order, and elements missing from the tree order are left
				// out; unlike the FB/FUN listing, no element is exempt.
				for (int i = 0; i < idList.Count; i++)
				{
					foreach(IElement elem in ElementList)
					{
						if(idList[i] == elem.Id && null != elem.Parent && true == CheckElement(elem, Kind))
						{
							// With a null list every element passing CheckElement is listed;
							// otherwise only elements with at least one local label whose initial
							// value is in the list.
							if(null == labelInitialDataList || true == CheckLabelInitExist(Kind, elem, labelInitialDataList))
							{
								string title = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)elem).Title;
                                // The first constructor flag is fixed false, and for
                                // LocalLabelInit GetCompileFlg returns the element's own
                                // CompiledFlag.
                                list.Add(new FileTreeItemData(false, Kind, elem.Name, elem.Id, CreateDeteilDataElement(elem, Kind),ulDrive, title, 0, elem.ModifiedDate.ToLocalTime(), GetCompileFlg(elem, Kind), false));
							}
						}
					}
				}
			}
			else
			{
				foreach(IElement elem in ElementList)
				{
					if(null != elem.Parent && true == CheckElement(elem, Kind))
					{
						if(null == labelInitialDataList || true == CheckLabelInitExist(Kind, elem, labelInitialDataList))
						{
							string title = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)elem).Title;
							list.Add(new FileTreeItemData(false, Kind, elem.Name, elem.Id, CreateDeteilDataElement(elem,Kind), ulDrive, title, 0, elem.ModifiedDate.ToLocalTime(), GetCompileFlg(elem, Kind), false));
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// ラベル初期値が設定されているかどうか
		/// </summary>
        /// <param name="Kind">種別</param>
        /// <param name="Element">要素</param>
        /// <param name="labelInitialDataList">ラベル初期値情報</param>
		private bool CheckLabelInitExist(TreeItemKind Kind, Mileria.GXW3.Entity.Managed.Framework.IElement Element, List<ulong> labelInitialDataList)
		{
			// Holds the ids of the labels to test; how it is filled depends on the kind.
			List<ulong> elementCheckIDList = new List<ulong>();

			if (TreeItemKind.GlobalLabelInit == Kind)
			{
				// For global initial values the element is itself the label. If it is not an
				// ILabelBase, the list stays empty and the result is false.
				Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILabelBase label = Element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILabelBase;
                if (null != label)
                {
                    elementCheckIDList.Add(label.Id);
                }
                if (true == RetrieveLabelInitialData(labelInitialDataList, elementCheckIDList))
                {
                    return true;
                }
			}
			else if(TreeItemKind.LocalLabelInit == Kind)
			{
                // For local initial values every LocalLabel descendant is tested, so an element
                // with no local labels yields false.
                Mileria.GXW3.Entity.Managed.Framework.IElement[] arrElementFind = Element.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalLabel);
                for (uint unIndex = 0; unIndex < arrElementFind.Count(); unIndex ++)
				{
					Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILabelBase label = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILabelBase)arrElementFind[unIndex];
					elementCheckIDList.Add(label.Id);
				}
                if (true == RetrieveLabelInitialData(labelInitialDataList, elementCheckIDList))
                {
                    return true;
                }
			}
			// Any kind other than the two label-initial-value kinds is reported as having no
			// initial value.
			return false;
		}

        /// <summary>
        /// ラベル初期値が設定されているか検索する
        /// </summary>
        /// <param name="labelInitialDataList">コンパイルで取得するラベル初期値情報</param>
        /// <param name="elementCheckIDList">検索する要素IDリスト</param>
        /// <returns>ラベル初期値が設定されているか</returns>
        private bool RetrieveLabelInitialData(List<ulong> labelInitialDataList, List<ulong> elementCheckIDList)
        {
            bool HasLabelInitialData_flg = false;
            EntityProvider entityProvider = new EntityProvider();
            // Scans ids in order and stops at the first decisive one. A match gives true, but an
            // id that no longer resolves ends the scan with false. For example, ids [10, 11] where
            // 10 is missing return false without checking 11.
            for (int i = 0; i < elementCheckIDList.Count(); i++)
            {
                IElement elem = entityProvider.FindElement(elementCheckIDList[i]);

                if (elem == null)
                {
                    HasLabelInitialData_flg = false;
                    break;
                }

                // Matching uses the element's TraceabilityId, not its element id.
                if (true == HasLabelInitialData(labelInitialDataList, elem.TraceabilityId))
                {
                    HasLabelInitialData_flg = true;
                    break;
                }
            }
            return HasLabelInitialData_flg;
        }

        /// <summary>
        /// ラベル初期値情報に存在するか検索する
        /// </summary>
        /// <param name="labelInitialDataList">ラベル初期値情報</param>
        /// <param name="ulTraceabilityId">追跡ID</param>
        /// <returns>ラベル初期値が設定されているか</returns>
        private bool HasLabelInitialData(List<ulong> labelInitialDataList, ulong ulTraceabilityId)
        {
            bool bReturn = false;
            // An empty list means no label initial values exist. Null never reaches here because
            // both listing methods test for null before calling CheckLabelInitExist.
            if (labelInitialDataList.Count() <= 0)
            {
                // ラベル初期値情報が存在しない場合
                bReturn = false;
            }
            // ラベル初期値情報に、ラベルの追跡IDが含まれている
            else if (labelInitialDataList.Contains(ulTraceabilityId))
            {
                bReturn = true;
            }
            else
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// デバイスメモリ一覧の取得
        /// </summary>
        /// <returns></returns>
		internal bool GetFileTreeItemDeviceMemory(Mileria.GXW3.Entity.Managed.Framework.IElement[] ElementList, List<FileTreeItemData> list, TreeItemKind Kind)
        {
            // A null array is a failure; unlike the FB/FUN listing, an empty one succeeds with no
            // entries.
            if (null == ElementList)
            {
                return false;
            }

            IRoot rootElement = null;

            using (EntityProvider entityProvider = new EntityProvider())
            {
                // Here the ordering and listing run while the provider is still open.
                rootElement = entityProvider.FindRoot("Project");
                if (null == rootElement)
                {
                    return false;
                }

                // プロジェクト内の要素の場合、ツリー順に取得
                List<ulong> idList = new List<ulong>();

                // Tree order is fetched only when more than one element is passed, as in the other
                // listings.
                if (1 < ElementList.Count())
                {
                    IElement[] procRes = GetProjectSortArray();
                    foreach (IElement elem in procRes)
                    {
                        idList.Add(elem.Id);
                    }
                }

                if (0 < idList.Count)
                {
                    for (int i = 0; i < idList.Count; i++)
                    {
                        foreach (IElement elem in ElementList)
                        {
                            if (idList[i] == elem.Id && null != elem.Parent && true == CheckElement(elem, Kind))
                            {
                                string title = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)elem).Title;
                                System.DateTime modifieddate = elem.ModifiedDate.ToLocalTime();
                                // Device memory always uses drive 4, whatever the support value.
                                // The last flag tells whether a compiled program file with the
                                // same name exists.
                                list.Add(new FileTreeItemData(false, Kind, elem.Name, elem.Id, CreateDeteilDataElement(elem,Kind), 4, title, 0, modifieddate, GetCompileFlg(elem, Kind), CheckLocalDeviceMemory(elem.Name)));
                            }
                        }
                    }
                }
                else
                {
                    foreach (IElement elem in ElementList)
                    {
                        if (null != elem.Parent && true == CheckElement(elem, Kind))
                        {
                            string title = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)elem).Title;
                            System.DateTime modifieddate = elem.ModifiedDate.ToLocalTime();
                            list.Add(new FileTreeItemData(false, Kind, elem.Name, elem.Id, CreateDeteilDataElement(elem,Kind), 4, title, 0, modifieddate, GetCompileFlg(elem, Kind), CheckLocalDeviceMemory(elem.Name)));
                        }
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// デバイスメモリのコンパイル済みのラベルが存在しているかどうか
        /// </summary>
        /// <param name="szName">種類名</param>
        internal static bool CheckLocalDeviceMemory(string szName)
		{
            // Opens its own provider and matches program files by name. It returns true at the
            // first compiled match, and false when no program file has that name or none of those
            // is compiled.
            bool bLocalFlag = false;
            EntityProvider entityProvider = new EntityProvider();
            IRoot rootElement = entityProvider.FindRoot("Project");

            Mileria.GXW3.Entity.Managed.Framework.IElement[] arrFind = rootElement.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProgramFile);
            if (arrFind == null)
            {
                return false;
            }

            foreach (IElement programFile in arrFind)
            {
                if (programFile.Name == szName)
                {
                    if (((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData)programFile).CompiledFlag == true)
                    {
                        return true;
                    }
                }
            }
			return bLocalFlag;
		}

		/// <summary>
		/// コンパイルフラグの取得
		/// </summary>
		/// <returns></returns>
		internal static bool GetCompileFlg(IElement Element, TreeItemKind Kind)
		{
			// Kinds outside both groups below, such as device memory, are reported as compiled.
			bool bres = true;
			if (Kind == TreeItemKind.Program || Kind == TreeItemKind.Fb || Kind == TreeItemKind.Fun || Kind == TreeItemKind.LocalLabelInit || Kind == TreeItemKind.SafetyProgram || Kind == TreeItemKind.SafetyFbFile || Kind == TreeItemKind.SafetyFunFile)
			{
				bres = false;
				IElement[] arrElementFind = null;
				// Program kinds and local label initial values use the element's own CompiledFlag
				// directly.
				if (Kind == TreeItemKind.Program || Kind == TreeItemKind.SafetyProgram || Kind == TreeItemKind.LocalLabelInit)
                {
					bres = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData)Element).CompiledFlag;
					return bres;
				}
                else if (Kind == TreeItemKind.Fb)
                {
                    // FB and FUN files are judged through their POU children of the matching
                    // safety or non-safety type.
                    arrElementFind = Element.FindChildren((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou));
                }
                else if (Kind == TreeItemKind.Fun)
                {
                    arrElementFind = Element.FindChildren((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunPou));
                }
                else if (Kind == TreeItemKind.SafetyFbFile)
                {
                    arrElementFind = Element.FindChildren(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyFbPou);
                }
                else if (Kind == TreeItemKind.SafetyFunFile)
                {
                    arrElementFind = Element.FindChildren(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyFunPou);
                }
				bool bsubflg = false;
				// When the file itself is compiled the result stays true, unless the no-children
				// rule below applies.
				bres = true;
				// An uncompiled file still counts as compiled if at least one POU child is
				// compiled and no uncompiled child is in use. Traces: [compiled, uncompiled
				// unused] gives true; [compiled, uncompiled used] gives false at the break;
				// [uncompiled unused] gives false because no child is compiled.
				if (((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData)Element).CompiledFlag == false)
                {
					foreach (Mileria.GXW3.Entity.Managed.Framework.IElement FindElement in arrElementFind)
                    {
						if (((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData)FindElement).CompiledFlag == true)
                        {
							bsubflg = true;
						}
                        else if (((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData)FindElement).IsUsedFbFunPou())
                        {
							bres = false;
							break;
						}
					}
					if (bsubflg == false)
                    {
						bres = false;
					}
				}
				// A file with no POU children is uncompiled, except SlibFbFile, which falls back
				// to its own flag.
				if (arrElementFind.Count() == 0)
                {
					if ("SlibFbFile" == Element.Name)
                    {
						bres = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData)Element).CompiledFlag;
                    }
					else
                    {
						bres = false;
					}
				}
			}
            else if (Kind == TreeItemKind.GlobalLabel || Kind == TreeItemKind.GlobalLabelInit || Kind == TreeItemKind.SafetyGlobalLabel || Kind == TreeItemKind.SafetyCommonGlobalLabel)
			{
				// Global label and global label initial-value kinds use the element's own flag.
				bres = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData)Element).CompiledFlag;
			}
			return bres;
		}

	    /// <summary>
		/// ラベルが存在しるかどうか
		/// </summary>
		/// <param name="Element">対象エレメント</param>
		private void IsExistLabelLocal(IElement Element)
		{
			// m_bIsExistLabel is sticky: nothing here clears it, and once it is set later calls
			// return without searching.
			if(m_bIsExistLabel)
            {
				return;
			}
			// Searches all LabelBase descendants and stops at the first one CheckExistLabel
			// accepts.
			Mileria.GXW3.Entity.Managed.Framework.IElement[] arrElementFind = (Mileria.GXW3.Entity.Managed.Framework.IElement[])(Element.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LabelBase));
			foreach(Mileria.GXW3.Entity.Managed.Framework.IElement FindElement in arrElementFind)
			{
				if(true == CheckExistLabel(FindElement))
				{
					m_bIsExistLabel = true;
					break;
				}
			}
			return;
		}
	}
}
