// The file-tree and check methods of the controller that no file of this part holds: as the PLC data
// operation dialog's controller (part 274) holds them (PLCDataOperationCommonCtrlBase), over this
// dialog's controller and its own FileTreeItemData/TreeItemKind. The stateless helpers they and the
// controller call (GetCompileFlg, CheckLocalDeviceMemory, GetAutoExpansion, CheckParameterSettingMode,
// CheckSubMasterSetting, ReadUInteger, HasModule) are 274's static ones (GlobalUsings.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Compression;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Entity.Managed.Base.User.Functions;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.ServiceBus.Managed.Background;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Online;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.ServiceBus;
using StringTableID = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using TreeViewTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;
using OnlineOperationDlgTypes = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types;
using ProductTypes = Mileria.GXW3.Entity.Managed.Base.Product.Types;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types;
using DlgInfoTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types;
using PcReadWriteCtrl = Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class MemoryCapacityCommonCtrl
    {
        /// <summary>
        /// 与えられたIElementのListと、
        /// 与えられたFileTreeItemDataの種類からFileTreeItemDataをListに追加する
        /// </summary>
        /// <param name="ElementList">エレメントのリスト</param>
        /// <param name="list">追加先のリスト</param>
        /// <param name="Kind">FileTreeItemDataの種類</param>
        /// <returns>エレメントリストがnullならばfalse</returns>
        internal bool GetFileTreeItem(Mileria.GXW3.Entity.Managed.Framework.IElement[] ElementList, List<FileTreeItemData> list, TreeItemKind Kind)
        {
            // Fallback drive number, kept unless the support status read below is 4 or 5. In that
            // case the drive is looked up from the kind instead.
            const ulong TYPE_UNKNOWN = 4;

            //エレメントリストがnullならばfalseを返す
            if (null == ElementList)
            {
                // A null element list is the only case that returns false. A missing project root
                // further down still returns true, having added nothing.
                return false;
            }

            //下位ファイルの取得
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // The project root is needed only for the SlibFbFile entry, which takes the root's
                // modified date instead of its own. If the root is missing, the whole listing is
                // skipped.
                IRoot proot = (entityProvider).FindRoot("Project");
                if (null != proot)
                {
                    //シリーズ情報
                    int SupportStatus = GetSupportInfo(1ul, 26300ul);
                    // The drive number depends on the single Kind passed in, so it is worked out
                    // once here and shared by every entry this call adds.
                    ulong iDriveNo = TYPE_UNKNOWN;
                    if (4 == SupportStatus || 5 == SupportStatus)
                    {
                        iDriveNo = (ulong)GetDriveNoForM2G((int)Kind);
                    }

                    //並び順序指定  得たIdをArrayListとして返す
                    List<ulong> SortIdList = new List<ulong>();
                    // A project-order sort is only needed when more than one element is given.
                    // With a single element the sort list stays empty and the plain loop below
                    // handles it, which is the path AddFileTreeItem and GetFileTreeItemParameter
                    // take.
                    if (1 < ElementList.Count())
                    {
                        foreach (Mileria.GXW3.Entity.Managed.Framework.IElement pElem in GetProjectSortArray())
                        {
                            SortIdList.Add(pElem.Id);
                        }
                    }

                    // The ordered path walks the project sort array and, for each id, scans the
                    // given elements. The output therefore follows project tree order, not the
                    // order of ElementList. For example, with sort ids [7, 3, 9] and elements with
                    // ids 9 and 3, the entries come out 3 then 9. An element whose id is not in
                    // the sort array is left out.
                    if (0 < SortIdList.Count)
                    {
                        // Ensures the name rule below lets SlibFbFile through only once, even
                        // though the outer loop runs once per sort id.
                        bool bPrgFbDone = false;
                        for (int i = 0; i < SortIdList.Count; i++)
                        {
                            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement pElem in ElementList)
                            {
                                // An element matches either by id or, for the FB kind only, by the
                                // name SlibFbFile while no such entry has been added yet. This
                                // lets that file in even when its id is absent from the sort
                                // array.
                                if (SortIdList[i] == pElem.Id
                                || ("SlibFbFile" == pElem.Name && TreeItemKind.Fb == Kind && false == bPrgFbDone))
                                {
                                    bool bRet = false;
                                    if (null != pElem.Parent)
                                    {
                                        if (true == CheckElement(pElem, Kind))
                                        {
                                            // The element is reinterpreted as project data to read
                                            // its display title, which becomes the entry's detail
                                            // text.
                                            String szTreeItemName =
                                            ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)(object)pElem).Title;

                                            DateTime localTime;

                                            // Every element except the SlibFbFile under the FB
                                            // kind shows its own modified time, converted to local
                                            // time.
                                            if ("SlibFbFile" != pElem.Name || TreeItemKind.Fb != Kind)
                                            {
                                                localTime = pElem.ModifiedDate.ToLocalTime();
                                            }
                                            else
                                            {
                                                // The SlibFbFile entry shows the project root's
                                                // modified time. It also marks the name rule as
                                                // used, and takes the compile flag as its first
                                                // constructor argument; all other entries pass false
                                                // there.
                                                localTime = ((IElement)proot).ModifiedDate.ToLocalTime();
                                                bPrgFbDone = true;
                                                bRet = GetCompileFlg(pElem, Kind);
                                            }
                                            // The constructor receives, in order: the SlibFbFile
                                            // flag, kind, name, id, detail data, drive number,
                                            // title, zero, local time, compile flag, and false for
                                            // the last flag.
                                            list.Add(new FileTreeItemData(bRet, Kind, pElem.Name,
                                            pElem.Id, CreateDeteilDataElement(pElem, Kind), iDriveNo, szTreeItemName, 0, localTime, GetCompileFlg(pElem, Kind), false));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Unordered path: elements are added in the order given. There is no
                        // once-only guard here, so a second SlibFbFile element would also be
                        // added.
                        foreach (Mileria.GXW3.Entity.Managed.Framework.IElement pElem in ElementList)
                        {
                            bool bRet = false;
                            if (null != pElem.Parent)
                            {
                                if (true == CheckElement(pElem, Kind))
                                {
                                    String szTreeItemName =
                                    ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)(object)pElem).Title;

                                    DateTime localTime;

                                    if ("SlibFbFile" != pElem.Name || TreeItemKind.Fb != Kind)
                                    {
                                        localTime = pElem.ModifiedDate.ToLocalTime();
                                    }
                                    else
                                    {
                                        localTime = ((IElement)proot).ModifiedDate.ToLocalTime();
                                        bRet = GetCompileFlg(pElem, Kind);
                                    }

                                    list.Add(new FileTreeItemData(bRet, Kind, pElem.Name,
                                    pElem.Id, CreateDeteilDataElement(pElem, Kind), iDriveNo, szTreeItemName, 0, localTime, GetCompileFlg(pElem, Kind), false));
                                }
                            }
                        }
                    }
                }

            }

            // True means the list was accepted, not that anything was added.
            return true;
        }

        /// <summary>
        /// プログラムファイルの種類に従い、プロジェクトエンティティツリーからFileTreeItemDataをListに追加する
        /// </summary>
        /// <returns>プロジェクトまたはプログラムファイルが取得できなければfalse</returns>
        internal bool GetFileTreeItemProgram(List<FileTreeItemData> list)
        {
            // Same fallback drive number as in GetFileTreeItem. Here it is worked out per element,
            // because the kind comes from each element.
            const ulong TYPE_UNKNOWN = 4;

            //プロジェクトエンティティツリーRootの作成
            IRoot root = null;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // The root is fetched inside the provider's using block, but the reference is kept
                // and used after the provider is disposed.
                root = entityProvider.FindRoot("Project");
            }
            if (null == root)
            {
                // No project root means there is nothing to list; the caller gets false.
                return false;;
            }

            //プログラムファイルエレメント
            Mileria.GXW3.Entity.Managed.Framework.IElement[] elements = ((IElement)root).FindDescendants(Types.ProgramFile);
            if (null == elements)
            {
                // A null descendant array is treated like a missing project.
                return false;
            }

            //シリーズ情報
            int SupportStatus = GetSupportInfo(1ul, 26300ul);

            //並び順序指定  得たIdをArrayListとして返す  
            List<ulong> SortIdList = new List<ulong>();
            // As in GetFileTreeItem, tree-order sorting only applies when there is more than one
            // program file.
            if (1 < elements.Count())
            {
                foreach (Mileria.GXW3.Entity.Managed.Framework.IElement pElem in GetProjectSortArray())
                {
                    SortIdList.Add(pElem.Id);
                }
            }

            if (0 < SortIdList.Count)
            {
                // Once-only guard for the SlibFbFile name rule, shared across all sort ids.
                bool bPrgFbDone = false;
                for (int i = 0; i < SortIdList.Count; i++)
                {
                    foreach (Mileria.GXW3.Entity.Managed.Framework.IElement pElem in elements)
                    {
                        // The kind is derived from each program file, not passed in. That kind
                        // drives the match, the element check, the date choice, the drive lookup
                        // and the compile flag for that element.
                        TreeItemKind Kind = GetTreeItemKind(pElem);
                        if (SortIdList[i] == pElem.Id
                        || ("SlibFbFile" == pElem.Name && TreeItemKind.Fb == Kind && false == bPrgFbDone))
                        {
                            bool bRet = false;
                            if (null != pElem.Parent)
                            {
                                if (true == CheckElement(pElem, Kind))
                                {
                                    // Called for each accepted program file before its entry is
                                    // built; its result is not used here.
                                    IsExistLabelLocal(pElem);
                                    String szTreeItemName =
                                    ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)(object)pElem).Title;

                                    DateTime localTime;

                                    // Only the SlibFbFile element with the FB kind takes the
                                    // project root's date and the compile flag as its first
                                    // argument.
                                    if ("SlibFbFile" != pElem.Name || TreeItemKind.Fb != Kind)
                                    {
                                        localTime = pElem.ModifiedDate.ToLocalTime();
                                    }
                                    else
                                    {
                                        localTime = ((IElement)root).ModifiedDate.ToLocalTime();
                                        bPrgFbDone = true;
                                        bRet = GetCompileFlg(pElem, Kind);
                                    }
                                    // The drive is resolved per element because each element can
                                    // have a different kind. With support status 4 or 5, each kind
                                    // maps to its own drive; otherwise every entry gets the
                                    // fallback value.
                                    ulong iDriveNo = TYPE_UNKNOWN;
                                    if (4 == SupportStatus || 5 == SupportStatus)
                                    {
                                        iDriveNo = (ulong)GetDriveNoForM2G((int)Kind);
                                    }
                                    list.Add(new FileTreeItemData(bRet, Kind, pElem.Name,
                                    pElem.Id, CreateDeteilDataElement(pElem, Kind), iDriveNo, szTreeItemName, 0, localTime, GetCompileFlg(pElem, Kind), false));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Unordered path for a single program file (or an empty sort array), in the order
                // of the descendant array.
                foreach (Mileria.GXW3.Entity.Managed.Framework.IElement pElem in elements)
                {
                    TreeItemKind Kind = GetTreeItemKind(pElem);
                    bool bRet = false;
                    if (null != pElem.Parent)
                    {
                        if (true == CheckElement(pElem, Kind))
                        {
                            IsExistLabelLocal(pElem);
                            String szTreeItemName =
                            ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)(object)pElem).Title;

                            DateTime localTime;

                            if ("SlibFbFile" != pElem.Name || TreeItemKind.Fb != Kind)
                            {
                                localTime = pElem.ModifiedDate.ToLocalTime();
                            }
                            else
                            {
                                localTime = ((IElement)root).ModifiedDate.ToLocalTime();
                                bRet = GetCompileFlg(pElem, Kind);
                            }
                            ulong iDriveNo = TYPE_UNKNOWN;
                            if (4 == SupportStatus || 5 == SupportStatus)
                            {
                                iDriveNo = (ulong)GetDriveNoForM2G((int)Kind);
                            }

                            list.Add(new FileTreeItemData(bRet, Kind, pElem.Name,
                        pElem.Id, CreateDeteilDataElement(pElem, Kind), iDriveNo, szTreeItemName, 0, localTime, GetCompileFlg(pElem, Kind), false));
                        }
                    }
                }
            }

            // Reached whenever a root and a descendant array exist, even if no element passed
            // CheckElement.
            return true;
        }

        /// <summary>
        /// FBFUN一覧の取得(通信共通)
        /// </summary>
        /// <returns></returns>
        internal bool GetFileTreeItemFBFUN(List<FileTreeItemData> list)
        {
            // Root and element list for the FB and function files of the project.
            IRoot rootElement = null;
            List<IElement> elemlist;

            using (EntityProvider entityProvider = new EntityProvider())
            {
                rootElement = entityProvider.FindRoot("Project");
                if (null == rootElement)
                {
                    // Leaving from inside the using block still disposes the provider before
                    // returning.
                    return false;
                }
            }

            // FB files are collected first, then function files. That order only matters in the
            // unordered path, since the ordered path follows the project sort array instead.
            elemlist = new List<IElement>();
            foreach (IElement element in rootElement.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbFile))
            {
                elemlist.Add(element);
            }
            foreach (IElement element in rootElement.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunFile))
            {
                elemlist.Add(element);
            }

            // With no FB or function file at all the method returns false, unlike
            // GetFileTreeItemProgram, which still returns true for an empty array.
            if (1 > elemlist.Count)
            {
                return false;
            }

            // The support status is read once and reused for the drive decision of every entry.
            int nIncSys = GetSupportInfo(1, 26300);
            {
                List<ulong> idList = new List<ulong>();
                // プロジェクト内の要素の場合、ツリー順に取得
                if (1 < elemlist.Count()) 
                {
                    // The project sort array supplies the ordering. Only ids present in it, or the
                    // SlibFbFile name rule, produce entries.
                    IElement[] procRes = GetProjectSortArray();
                    foreach (IElement elem in procRes)
                    {
                        idList.Add(elem.Id);
                    }
                }

                if (0 < idList.Count)
                {
                    // Plays the same once-only role for SlibFbFile as bPrgFbDone in the other
                    // listings.
                    bool bChangeFlag = false;

                    for (int i = 0; i < idList.Count; i++)
                    {
                        foreach (IElement elem in elemlist)
                        {
                            TreeItemKind Kind = GetTreeItemKind(elem);

                            // The SlibFbFile name rule applies only when that element's own kind
                            // is FB.
                            if (idList[i] == elem.Id || ("SlibFbFile" == elem.Name && TreeItemKind.Fb == Kind && false == bChangeFlag))
                            {
                                bool bRes = false;
                                if (null != elem.Parent && true == CheckElement(elem, Kind))
                                {
                                    IsExistLabelLocal(elem);

                                    string title = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)elem).Title;
                                    System.DateTime modifieddate = new System.DateTime();
                                    // Here the date choice looks at the name alone, not the kind.
                                    // Any element named SlibFbFile that reaches this point takes
                                    // the root's date and sets the guard.
                                    if ("SlibFbFile" != elem.Name)
                                    {
                                        modifieddate = elem.ModifiedDate.ToLocalTime();
                                    }
                                    else
                                    {
                                        modifieddate = rootElement.ModifiedDate.ToLocalTime();
                                        bChangeFlag = true;
                                        bRes = GetCompileFlg(elem, Kind);
                                    }
                                    // D3以前の場合、ドライブ番号を'4'で固定
                                    ulong ulDrive = 4;
                                    if (nIncSys == 4 || nIncSys == 5)
                                    {
                                        ulDrive = (ulong)GetDriveNoForM2G((int)Kind);
                                    }

                                    // Entry layout matches GetFileTreeItem: the SlibFbFile compile
                                    // flag first, then kind, name, id, detail, drive, title, zero,
                                    // local time, compile flag and false.
                                    list.Add(new FileTreeItemData(bRes, Kind, elem.Name, elem.Id, CreateDeteilDataElement(elem, Kind), ulDrive, title, 0, modifieddate, GetCompileFlg(elem, Kind), false));
                                }
                            }
                        }
                    }

                    // The ordered path returns here, so the plain loop below runs only when the
                    // sort array was empty or there was a single element.
                    return true;
                }
                 // Fallback when no sort ids were gathered: elements are added in collection
                 // order, FB files before function files.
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
                // True whenever at least one FB or function file was found, even if none passed
                // CheckElement.
                return true;
            }
        }

		/// <summary>
		/// LOCALLABELINIT一覧の取得
		/// </summary>
		/// <returns></returns>
		internal bool GetFileTreeItemLocalLabelInit(Mileria.GXW3.Entity.Managed.Framework.IElement[] ElementList, List<FileTreeItemData> list, TreeItemKind Kind, List<ulong> labelInitialDataList)
		{
			// Listing of local label initial value files. Unlike the program listings, there is no
			// SlibFbFile special case here.
			if (null == ElementList)
			{
				return false;
			}

			IRoot rootElement = null;

			using (EntityProvider entityProvider = new EntityProvider())
			{
				// The root is only checked for presence; no date or data is read from it in this
				// method.
				rootElement = entityProvider.FindRoot("Project");
				if (null == rootElement)
				{
					return false;
				}
			}

            int nIncSys = GetSupportInfo(1, 26300);
            // The drive comes from the single Kind passed in, so it is computed once before both
            // loops.
            ulong ulDrive = 4;
            if (4 == nIncSys || 5 == nIncSys)
            {
                ulDrive = (ulong)GetDriveNoForM2G((int)Kind);
            }

			// プロジェクト内の要素の場合、ツリー順に取得
			List<ulong> idList = new List<ulong>();
			
            // Tree-order sorting again applies only to more than one element.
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
				for (int i = 0; i < idList.Count; i++)
				{
					foreach(IElement elem in ElementList)
					{
						// Only an id match counts here. Elements not in the project sort array are
						// dropped.
						if(idList[i] == elem.Id && null != elem.Parent && true == CheckElement(elem, Kind))
						{
							// A null id list means no filtering. Otherwise CheckLabelInitExist
							// decides, per element, whether it belongs in the listing.
							if(null == labelInitialDataList || true == CheckLabelInitExist(Kind, elem, labelInitialDataList))
							{
								string title = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)elem).Title;
                                // The first flag is always false here and the date is the
                                // element's own, since no entry takes the root's date in this
                                // listing.
                                list.Add(new FileTreeItemData(false, Kind, elem.Name, elem.Id, CreateDeteilDataElement(elem, Kind),ulDrive, title, 0, elem.ModifiedDate.ToLocalTime(), GetCompileFlg(elem, Kind), false));
							}
						}
					}
				}
			}
			else
			{
				// Unordered path with the same null-list and CheckLabelInitExist filter.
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
			// True once the element list and root exist, regardless of how many entries were
			// added.
			return true;
		}

        /// <summary>
        /// デバイスメモリ一覧の取得
        /// </summary>
        /// <returns></returns>
		internal bool GetFileTreeItemDeviceMemory(Mileria.GXW3.Entity.Managed.Framework.IElement[] ElementList, List<FileTreeItemData> list, TreeItemKind Kind)
        {
            // Device memory listing. Its entries use a fixed drive number and carry a local device
            // flag in the last position.
            if (null == ElementList)
            {
                return false;
            }

            IRoot rootElement = null;

            using (EntityProvider entityProvider = new EntityProvider())
            {
                // Unlike the other listings, all the work happens inside the provider's using
                // block, so the provider stays alive until the entries are built.
                rootElement = entityProvider.FindRoot("Project");
                if (null == rootElement)
                {
                    return false;
                }

                // プロジェクト内の要素の場合、ツリー順に取得
                List<ulong> idList = new List<ulong>();

                // More than one element switches to project tree order.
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
                            // Only elements whose id is in the sort array are listed, in sort
                            // array order.
                            if (idList[i] == elem.Id && null != elem.Parent && true == CheckElement(elem, Kind))
                            {
                                string title = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)elem).Title;
                                System.DateTime modifieddate = elem.ModifiedDate.ToLocalTime();
                                // The drive argument is the literal 4 regardless of support
                                // status. The last flag is CheckLocalDeviceMemory on the element's
                                // name, where the other listings pass false.
                                list.Add(new FileTreeItemData(false, Kind, elem.Name, elem.Id, CreateDeteilDataElement(elem,Kind), 4, title, 0, modifieddate, GetCompileFlg(elem, Kind), CheckLocalDeviceMemory(elem.Name)));
                            }
                        }
                    }
                }
                else
                {
                    // Single-element or unsorted path: same entry layout, in the order given.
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
            // True whenever the element list is non-null and a project root exists.
            return true;
        }

        /// <summary>
        /// The compile flag, as the PLC data operation controller reads it (274's static GetCompileFlg): the
        /// two TreeItemKind enums share their names and numbers up to CalculationProfile (72), every kind
        /// that method looks at.
        /// </summary>
        internal bool GetCompileFlg(IElement Element, TreeItemKind Kind)
            => PLCDataOperationCommonCtrlBase.GetCompileFlg(Element, (PcReadWriteCtrl.TreeItemKind)(int)Kind);

        /// <summary>
        /// Calculation profiles are reported as one summary entry, not one per file. The collected
        /// file data is handed to the user-side PLC data operation element.
        /// </summary>
        internal bool GetFileTreeItemCalculationProfile(IElement[] ElementList, List<FileTreeItemData> list,
                                    TreeItemKind Kind)
        {
            // Filled later from the first element's title and used as the summary entry's detail
            // text.
            string fileDetails = "";
            CalcProfileMgmtData calcProfileMgmtData = new CalcProfileMgmtData();
            calcProfileMgmtData.fileDataList = new List<CalcProfileData>();
            if (null == ElementList)
            {
                return false;
            }
            // One element or none gives true with nothing added, so the first element is
            // presumably the container itself.
            if (1 >= ElementList.Count())
            {
                return true;
            }
            foreach (IElement elem in ElementList)
            {
                // Every element is read as operable profile data.
                IOperateProfileData opeProfileData = elem as IOperateProfileData;
                if (null != opeProfileData.Parent)
                {
                    // The element named ProfileDataList is skipped. For example, with three
                    // elements of which one is ProfileDataList, two CalcProfileData records are
                    // collected.
                    if ("ProfileDataList" != opeProfileData.Name)
                    {
                        //システムラベルからプロファイルデータパス取得
                        CalcProfileData calcProfileData = new CalcProfileData();
                        calcProfileData.fileName = opeProfileData.GetCsvProfileName();
                        calcProfileData.elementID = opeProfileData.ElemId;
                        // Each record stores the CSV profile name, the element id and the
                        // automatic expansion setting looked up by the element's name.
                        calcProfileData.iAutoExpansion = GetAutoExpansion(opeProfileData.Name);
                        calcProfileMgmtData.fileDataList.Add(calcProfileData);
                    }
                }
            }
            // The summary entry and the hand-over only happen when at least one profile file was
            // collected; otherwise true is returned with nothing added.
            if (0 < calcProfileMgmtData.fileDataList.Count)
            {
                EntityProvider entityProvider = new EntityProvider();
                IOnlineOperationPLCDataOperation iOOPDO = null;
                // The first PLC data operation element under the User root receives the collected
                // data.
                IElement[] ElementArray = entityProvider.FindRoot("User").FindDescendants(OnlineOperationDlgTypes.OnlineOperationPLCDataOperation);
                if (null != ElementArray)
                {
                    iOOPDO = ElementArray[0] as IOnlineOperationPLCDataOperation;
                }
                if (null == iOOPDO)
                {
                    // Without that element the data cannot be passed on, and the method reports
                    // false.
                    return false;
                }
                // The data is set with no drive restriction and with the CPU flag off, before the
                // summary entry is added.
                calcProfileMgmtData.driveNo = -1;   //ここではドライブの縛りは無し
                calcProfileMgmtData.forCpuFlag = false;
                iOOPDO.SetCalcProfileData(calcProfileMgmtData);
                fileDetails = ((IProjectData)ElementList[0]).Title;
                // The summary entry is named from the string table and takes the first element's
                // parent id, its title and its local modified date.
                list.Add(new FileTreeItemData(false, Kind,
                                                        GetString(StringTableID.CalculationPlanDataRoot),
                                                        ElementList[0].Parent.Id,
                                                        0,
                                                        4,   //演算設定データのタイプ番号
                                                        fileDetails,
                                                        0,   //ドライブNo
                                                        ElementList[0].ModifiedDate.ToLocalTime(),
                                                        true, false));  //初期チェックOn, CCIE加算チェックOff
            }
            // True either after adding the summary entry or when there was nothing to summarize.
            return true;
        }

        /// <summary>The system parameter, the CPU parameter and the unit parameters of the parameter folders.</summary>
        internal bool GetFileTreeItemParameter(IElement[] ElementList, List<FileTreeItemData> list)
        {
            // A null folder array is the only failure. Folders of any other type are skipped
            // quietly.
            if (null == ElementList)
            {
                return false;
            }
            // Each folder's type picks its kind: system folder gives the system parameter, unit
            // folder the unit parameter, and the plain parameter folder the CPU parameter.
            foreach (IElement folder in ElementList)
            {
                TreeItemKind kind;
                if (ProjectTypes.ParameterSystemFolder == folder.Type)
                {
                    kind = TreeItemKind.SystemParameter;
                }
                else if (ProjectTypes.ParameterUnitFolder == folder.Type)
                {
                    kind = TreeItemKind.UnitParameter;
                }
                else if (ProjectTypes.ParameterFolder == folder.Type)
                {
                    kind = TreeItemKind.CPUParameter;
                }
                else
                {
                    continue;
                }
                // Each folder goes through GetFileTreeItem alone. With one element no sort array
                // is read, so the entries come out in folder order, and that call's result is
                // ignored.
                GetFileTreeItem(new[] { folder }, list, kind);
            }
            // True even if no folder matched one of the three types.
            return true;
        }

        /// <summary>Tells the system monitor the dialog is open (true: the monitor stops) or closed.</summary>
        internal void MakeSysMonStatus(bool bIsWillStop)
        {
            // The system monitor element is looked up under the User root on every call.
            IOnlineOperationSystemMonitor systemMonitor = new EntityProvider().FindFirstElement(UserTypes.OnlineOperationSystemMonitor, "User") as IOnlineOperationSystemMonitor;
            if (systemMonitor != null)
            {
                // When no system monitor element exists the call does nothing, so the dialog can
                // open or close without one.
                systemMonitor.MakeSysMonStatus(bIsWillStop);
            }
        }

        /// <summary>The unit profiles of the product's unit configuration (stProfileUnitInfoArray).</summary>
        public bool GetProfileUnitInfo()
        {
            // A missing product root or unit configuration is handled the same way as a failed
            // read.
            IRoot productRoot = new EntityProvider().FindRoot("Product");
            Mileria.GXW3.Entity.Managed.Base.Product.IUnitConfig unitConfig = productRoot == null ? null : productRoot.FindFirstDescendant(ProductTypes.UnitConfig) as Mileria.GXW3.Entity.Managed.Base.Product.IUnitConfig;
            List<ST_PROFILE_UNIT_INFO> units = null;
            if (null == unitConfig || !unitConfig.GetProfileUnitInfo(out units))
            {
                // On failure the shared array is reset to an empty list, so later readers never
                // see a stale list or null.
                stProfileUnitInfoArray = new List<ST_PROFILE_UNIT_INFO>();
                return false;
            }
            // On success a null list from the unit configuration is also replaced by an empty one.
            // After any call that returns, stProfileUnitInfoArray is non-null.
            stProfileUnitInfoArray = units ?? new List<ST_PROFILE_UNIT_INFO>();
            return true;
        }

        /// <summary>
        /// The simple motion module's data is written by way of the simple motion setting tool,
        /// whose version the tool itself answers; no such tool is installed beside this suite, so
        /// a project with a simple motion module does not pass (one without one has nothing to check).
        /// </summary>
        public bool CheckSimpleMotionVersion(bool bShowMessage)
        {
            // False as soon as either simple motion module type is present in the project.
            // bShowMessage does not affect the result.
            return !HasModule(ProjectTypes.SimpleMotionUnitModule) && !HasModule(ProjectTypes.SimpleMotionUnitModuleFXV);
        }

        /// <summary>As CheckSimpleMotionVersion, for the motion unit and its tool.</summary>
        public bool CheckMotionUnitVersion(bool bShowMessage)
        {
            // False when a motion unit module is present, true otherwise.
            return !HasModule(ProjectTypes.MotionUnitModule);
        }
    }
}

