/*
 * Builds the file-tree entry for label initial values, records whether any label holds rows, finds
 * or creates the setting elements under the project's OnlineOperationDlgFolder, stores the
 * favorite and display checkbox choices under the User root, and runs PLC read and write through
 * controllers obtained from ServiceProvider. The label methods work as chains:
 * GetFileTreeItemGlobalLabelInit calls CheckLabelInitExist, which calls RetrieveLabelInitialData,
 * which calls HasLabelInitialData. IsExistLabelLocal and IsExistLabelGvl share the sticky
 * m_bIsExistLabel flag. The PLC methods share bNewReadFinish, WorkDeviceNo99,
 * m_lpiPlcDataOperationWriteController and the m_PcReadWriteDlg window, which is activated again
 * after each controller call returns.
 */
using System;
using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Functions = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions;
using OnlineOperationDlg = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg;
using IDeviceMemorySettingData = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IDeviceMemorySettingData;
using DeviceMemoryItemDataList = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.DeviceMemoryItemDataList;
using IOnlineOperationDlgInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.IOnlineOperationDlgInfo;
using User = Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.SyroBex.Managed.SystemLabel;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using MemoryOperation.Impl;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class MemoryCapacityCommonCtrl : IMemoryCapacity, IDialog, IDisposable
    {
        #region Label Initial
        /// <summary>
        /// Get LabelInitial File Tree Item
        /// </summary>
        /// <param name="ElementList">IElement</param>
        /// <param name="list">FileTreeItemData</param>
        /// <param name="Kind">TreeItemKind</param>
        internal bool GetFileTreeItemGlobalLabelInit(IElement[] ElementList, List<FileTreeItemData> list ,TreeItemKind Kind, List<UInt64> labelInitialDataList, int pattern)
        {
            // A null list returns false, while an empty list returns true and adds nothing, so a
            // caller can tell missing input from no elements.
            if (ElementList == null)
            {
                return false;
            }
            if (ElementList.Count() == 0)
            {
                return true;
            }

            // The entry's size starts at 4 and is replaced by the value from GetDriveNoForM2G for
            // this Kind only when GetSupportInfo(1, 31300) returns 4 or 5.
            int nM2Gflag = GetSupportInfo(1, 31300);
            ulong ulLengthSize = 4;
            if ((nM2Gflag == 4) || (nM2Gflag == 5))
            {
                ulLengthSize = (ulong)GetDriveNoForM2G((int)Kind);
            }

            // Becomes true once any element that has a parent passes the initial-data check and is
            // not a safety label, and it alone decides whether an entry is added.
            bool bIsExist = false;

            bool bCompileFlg = true;
            // Starts true and latches to false as soon as any parented element's GetCompileFlg is
            // false. Nothing sets it back to true, so a single uncompiled element marks the whole
            // entry as not compiled.
            bool bAllCompileFlg = true;

            DateTime dtGlobalModifiedDate;
            // Starts at the default DateTime, so the first parented element's date always wins the
            // first comparison, and the value then tracks the newest ModifiedDate.
            dtGlobalModifiedDate = new DateTime();
            EntityProvider entityProvider = new EntityProvider();
            foreach (IElement element in ElementList)
            {
                // Elements without a parent are skipped entirely and affect neither the compile
                // flag, the date nor bIsExist.
                if (element.Parent != null)
                {
                    bCompileFlg = GetCompileFlg(element, Kind);
                    if (!bCompileFlg)
                    {
                        bAllCompileFlg = bCompileFlg;
                    }

                    /** check the global label initial exist or not */
                    if (element.ModifiedDate > dtGlobalModifiedDate)
                    {
                        // The date is taken before the initial-data and safety checks, so elements
                        // that are later skipped still move the entry's date forward.
                        dtGlobalModifiedDate = element.ModifiedDate;
                    }

                    // A null labelInitialDataList skips the lookup and counts every parented
                    // element as having initial data. Otherwise CheckLabelInitExist matches the
                    // label's traceability id against the list.
                    if (labelInitialDataList == null || CheckLabelInitExist(Kind, element, labelInitialDataList))
                    {
                        // The element is looked up again by ElemId, and safety global and safety
                        // common global labels are skipped. Their compile flag and date have
                        // already been counted, but they never set bIsExist.
                        IElement ElementParent = entityProvider.FindElement(element.ElemId);
                        if (entityProvider.IsDerived(ElementParent.Type, Types.SafetyCommonGlobalLabel) || entityProvider.IsDerived(ElementParent.Type, Types.SafetyGlobalLabel))
                        {
                            continue;
                        }
                        bIsExist = true;
                    }
                }
            }
            if (bIsExist)
            {
                // The tree name is the literal "GLBLINF" unless pattern is 4 or 5, in which case
                // the localized label-initial file string is used.
                string strLabelInit = "GLBLINF";
                if ((pattern == 4) || pattern == 5)
                {
                    strLabelInit = GetString(GXW3StringID.STRID_MSG_LABEL_INIT_FILE);
                }
                // One entry stands for the whole list and is keyed by the first element's Id, even
                // if that element had no parent or was skipped. Example: if A is compiled, dated
                // 10:00 and has initial data, and B is an uncompiled safety label dated 12:00, the
                // entry gets date 12:00 in local time and compile flag false.
                list.Add(new FileTreeItemData(false, Kind, strLabelInit, ElementList[0].Id, 0, ulLengthSize, "", 0, dtGlobalModifiedDate.ToLocalTime(), bAllCompileFlg, false));

            }
            // Reaching here returns true whether or not an entry was added, so the return value
            // says nothing about whether initial data was found.
            return true;
        }

        /// <summary>
        /// Check Label Initial Exist
        /// </summary>
        /// <param name="Element">elelement</param>
        /// <returns>Error Flag</returns>
        private bool CheckLabelInitExist(TreeItemKind Kind, IElement Element, List<UInt64> labelInitialDataList)
        {
            // For the global kind, at most one id is collected, the element itself when it is an
            // ILabelBase. For the local kind, every LocalLabel descendant is collected. Any other
            // Kind falls through to false with no lookup.
            List<UInt64> ElementCheckIDList = new List<ulong>();
            if (TreeItemKind.GlobalLabelInit == Kind)
            {
                /** add the global label id */
                ILabelBase globalLabel = Element as ILabelBase;
                // A global element that is not an ILabelBase leaves the list empty, so
                // RetrieveLabelInitialData returns false for it.
                if (globalLabel != null)
                {
                    ElementCheckIDList.Add(globalLabel.Id);
                }
                if (RetrieveLabelInitialData(labelInitialDataList, ElementCheckIDList))
                {
                    return true;
                }
            }
            else if (TreeItemKind.LocalLabelInit == Kind)
            {
                /** add the local label id */
                IElement[] DescendantsLocal = Element.FindDescendants(Types.LocalLabel);
                // For the local kind, the result is true as soon as any one of the element's local
                // labels has initial data.
                for (uint i = 0; i < DescendantsLocal.Count(); i++)
                {
                    ILabelBase labelLocal = DescendantsLocal[i] as ILabelBase;
                    ElementCheckIDList.Add(labelLocal.Id);
                }
                // An element with no LocalLabel descendants gives an empty id list, so the loop in
                // RetrieveLabelInitialData never runs and false comes back.
                if (RetrieveLabelInitialData(labelInitialDataList, ElementCheckIDList))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Retrieve date list of label initial data
        /// </summary>
        /// <param name="labelInitialDataList">label initial data list</param>
        /// <param name="elementCheckIDList">Element Id's</param>
        /// <returns>Error Flag</returns>
        private bool RetrieveLabelInitialData(List<UInt64> labelInitialDataList, List<UInt64> elementCheckIDList)
        {
            // Walks the ids in order and stops at the first one that FindElement cannot resolve,
            // returning false, or at the first whose TraceabilityId is listed, returning true.
            // Example: with ids [5, 7, 9] where only 7 is listed, the result is true after two
            // lookups. If 5 cannot be found, the result is false at once and 7 is never checked.
            bool result = false;
            EntityProvider entityProvider = new EntityProvider();
            for (int i = 0; i < elementCheckIDList.Count(); i++)
            {
                // Each id is resolved to an element through a new EntityProvider so that its
                // TraceabilityId, not the id passed in, is compared with the initial-data list.
                IElement Element = entityProvider.FindElement(elementCheckIDList[i]);
                if (Element == null)
                {
                    result = false;
                    break;
                }
                if (HasLabelInitialData(labelInitialDataList, Element.TraceabilityId))
                {
                    result = true;
                    break;
                }
            }
            return result;

        }

        /// <summary>
        /// Check if give label has label initial data
        /// </summary>
        /// <param name="ulTraceabilityId">Element.TraceabilityId</param>
        /// <returns>Error Flag</returns>
        private bool HasLabelInitialData(List<UInt64> labelInitialDataList, UInt64 ulTraceabilityId)
        {
            // An empty list gives false. Otherwise the result is plain membership via
            // List.Contains, which scans the list linearly for every call.
            bool result = false;
            int nCountID = labelInitialDataList.Count();
            if (nCountID <= 0)
            {
                result = false;
            }
            else if (labelInitialDataList.Contains(ulTraceabilityId))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Is exist label in Local
        /// </summary>
        /// <param name="Element">IElement</param>
        private void IsExistLabelLocal(IElement Element)
        {
            // m_bIsExistLabel is sticky: once this method or IsExistLabelGvl sets it true, later
            // calls to either return immediately, and neither method ever sets it back to false.
            if (m_bIsExistLabel == true)
            {
                return;
            }

            // Scans every LabelBase descendant and stops at the first one whose row count is above
            // zero.
            foreach (IElement elementLocal in Element.FindDescendants(Types.LabelBase))
            {
                if (CheckExistLabel(elementLocal) == true)
                {
                    m_bIsExistLabel = true;
                    return;
                }
            }

        }

        /// <summary>
        /// Is exist label in Global
        /// </summary>
        /// <param name="Element">IElement</param>
        private void IsExistLabelGvl(IElement Element)
        {
            if (m_bIsExistLabel == true)
            {
                return;
            }

            // The element itself is tested. If it is not an ILabelBase, the cast yields null and
            // CheckExistLabel returns false.
            IElement elementGlobal = Element as ILabelBase;
            if (CheckExistLabel(elementGlobal) == true)
            {
                m_bIsExistLabel = true;
            }
        }

        /// <summary>
        /// Is exist label check
        /// </summary>
        /// <param name="Element">Element</param>
        private bool CheckExistLabel(IElement Element)
        {
            bool bRet = false;
            // Null or non-label elements count as having no label.
            ILabelBase label = Element as ILabelBase;
            if (label == null)
            {
                return false;
            }
            int count = 0;
            // CheckRowCount fills both referenceData and count. Only count is read afterwards, and
            // a label counts as existing when count is at least 1.
            List<ROW_STATE> referenceData = new List<ROW_STATE>();
            label.CheckRowCount(referenceData, ref count);
            if (0 < count)
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Returns 0 for any kind other than global or local device comment, and also when the
        /// folder or the setting element cannot be found or created. Otherwise it returns the Id of
        /// a DeviceCommentSettingData child, creating it on first use.
        /// </summary>
        internal UInt64 CreateDeteilDataElement(IElement Element, TreeItemKind Kind)
        {
            UInt64 ulDetailId = 0;
            if ((Kind == TreeItemKind.GlobalDeviceComment) || (Kind == TreeItemKind.LocalDeviceComment))
            {
                string strDevelopValName = "";
                EntityProvider entityProvider = new EntityProvider();
                IElement elmMemoryOperation;
                IElement elmRoot;
                IElement elmPlcOperation;
                // Path: the Project root, then its first FunctionsFolder descendant, then the
                // OnlineOperationDlgFolder child, which is created when absent. GetReadDevMenName
                // and IsLocalDeviceSetting walk the same path, so any of them can add the folder
                // to the project.
                elmRoot = (entityProvider.FindRoot("Project") as IElement).FindFirstDescendant(Functions.Types.FunctionsFolder);
                elmMemoryOperation = elmRoot.FindFirstChild(OnlineOperationDlg.Types.OnlineOperationDlgFolder);
                if (elmMemoryOperation == null)
                {
                    elmMemoryOperation = entityProvider.CreateElement(OnlineOperationDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", elmRoot);
                }

                if (elmMemoryOperation != null)
                {
                    if (Kind == TreeItemKind.GlobalDeviceComment)
                    {
                        // Global device comments share one fixed child name. Local comments get
                        // one child per element, named after Element.Name, so two elements with
                        // the same name resolve to the same setting element.
                        strDevelopValName = "Global_DeviceCommentSetting";
                    }
                    else
                    {
                        strDevelopValName = Element.Name;
                    }
                    // The child is matched by name only, and an existing child's Id is returned
                    // without checking its type.
                    elmPlcOperation = elmMemoryOperation.FindChild(strDevelopValName);
                    if (elmPlcOperation == null)
                    {
                        IElement elmDetailInfo = entityProvider.CreateElement(OnlineOperationDlg.PLCDataOperation.Types.DeviceCommentSettingData, strDevelopValName, elmMemoryOperation);
                        if (elmDetailInfo != null)
                        {
                            ulDetailId = elmDetailInfo.Id;
                        }
                    }
                    else
                    {
                        ulDetailId = elmPlcOperation.Id;
                    }
                }
            }
            return ulDetailId;
        }

        public string GetReadDevMenName()
        {
            // "MAIN" is returned when the folder or setting element cannot be created. Otherwise
            // the name comes from the DeviceMemorySettingData element's GetReadDeviceMemoryName.
            string strDevelopValName = "MAIN";
            EntityProvider entityProvider = new EntityProvider();
            IElement elmMemoryOperation;
            IElement elmRoot;
            IElement elmPlcOperation;
            elmRoot = (entityProvider.FindRoot("Project") as IElement).FindFirstDescendant(Functions.Types.FunctionsFolder);
            elmMemoryOperation = elmRoot.FindFirstChild(OnlineOperationDlg.Types.OnlineOperationDlgFolder);
            if (elmMemoryOperation == null)
            {
                elmMemoryOperation = entityProvider.CreateElement(OnlineOperationDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", elmRoot);
            }
            if (elmMemoryOperation != null)
            {
                elmPlcOperation = elmMemoryOperation.FindChild("DeviceMemorySettingData");
                if (elmPlcOperation == null)
                {
                    // The setting element is created on first call, so simply reading the name can
                    // modify the project.
                    IElement elmDetailInfo = entityProvider.CreateElement(OnlineOperationDlg.PLCDataOperation.Types.DeviceMemorySettingData, "DeviceMemorySettingData", elmMemoryOperation);
                    if (elmDetailInfo != null)
                    {
                        (elmDetailInfo as IDeviceMemorySettingData).GetReadDeviceMemoryName(out strDevelopValName);
                    }
                    else
                    {
                        strDevelopValName = "MAIN";
                    }
                }
                else
                {
                    (elmPlcOperation as IDeviceMemorySettingData).GetReadDeviceMemoryName(out strDevelopValName);
                }
            }
            else
            {
                strDevelopValName = "MAIN";
            }
            return strDevelopValName;
        }

        /// <summary>
        /// The lookup key is fileName plus "_Write" in write mode and "_Read" in every other mode.
        /// Example: "ABC" in WRITE mode is looked up as "ABC_Write".
        /// </summary>
        public bool IsLocalDeviceSetting(int iMode, string fileName)
        {
            if (iMode == (int)PcReadWriteMenu.MODE.WRITE)
            {
                fileName += "_Write";
            }
            else
            {
                fileName += "_Read";
            }
            // Filled by the out parameter of GetDeviceMemoryData on every path that reaches the
            // final return. The early returns cover the cases where no setting element exists.
            DeviceMemoryItemDataList stDeviceMemoryItemDataList;
            EntityProvider entityProvider = new EntityProvider();
            IElement elmMemoryOperation;
            IElement elmRoot;
            IElement elmPlcOperation;
            elmRoot = (entityProvider.FindRoot("Project") as IElement).FindFirstDescendant(Functions.Types.FunctionsFolder);
            elmMemoryOperation = elmRoot.FindFirstChild(OnlineOperationDlg.Types.OnlineOperationDlgFolder);
            if (elmMemoryOperation == null)
            {
                elmMemoryOperation = entityProvider.CreateElement(OnlineOperationDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", elmRoot);
            }
            if (elmMemoryOperation != null)
            {
                elmPlcOperation = elmMemoryOperation.FindChild("DeviceMemorySettingData");
                if (elmPlcOperation == null)
                {
                    IElement elmDetailInfo = entityProvider.CreateElement(OnlineOperationDlg.PLCDataOperation.Types.DeviceMemorySettingData, "DeviceMemorySettingData", elmMemoryOperation);
                    if (elmDetailInfo != null)
                    {
                        (elmDetailInfo as IDeviceMemorySettingData).GetDeviceMemoryData(fileName, out stDeviceMemoryItemDataList);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    (elmPlcOperation as IDeviceMemorySettingData).GetDeviceMemoryData(fileName, out stDeviceMemoryItemDataList);
                }
            }
            else
            {
                return false;
            }
            // The result is the stored entry's bIsLocal flag, or false when the folder or setting
            // element could not be created.
            return stDeviceMemoryItemDataList.bIsLocal;
        }

        #region Favorite Setting

        /// <summary>
        /// Show Favorite Setting
        /// </summary>
        public DialogResult ShowFavoriteSetting()
        {
            // Shows m_FavoriteDlg modally and passes its DialogResult straight back.
            return m_FavoriteDlg.ShowDialog();
        }

        /// <summary>
        /// Get Favorite Item
        /// </summary>
        /// <param name="CheckBox">checkbox</param>
        /// <returns>
        /// <para>true: Normal Termination</para>
        /// <para>false: Abnormal Termination</para>
        /// </returns>
        public bool GetFavoriteItem(ref CheckBox[] CheckBox)
        {
            /** Result value of execution processing */
            bool bRet = false;

            // Flags are read from the first OnlineOperationPLCDataOperation under the User root.
            // The array length is FAVORITE.ALL, and CheckBox must hold at least that many boxes.
            EntityProvider entityProvider = new EntityProvider();

            /** retrieve the Top Element */
            IElement[] DataListArr = (entityProvider.FindRoot("User") as IElement).FindDescendants(User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
            if (DataListArr != null)
            {
                User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation stData = DataListArr[0] as User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation;
                bool[] bFlag = new bool[(int)PcReadWriteMenu.FAVORITE.ALL];
                stData.GetPcReadWriteFavoriteSetData(bFlag);
                /** Display to CheckBox form the retrieved value */
                for (int i = 0; i < (int)PcReadWriteMenu.FAVORITE.ALL; i++)
                {
                    // After the stored value is applied, SWITCH_MONITOR_WRITE, DEVICE_DATA,
                    // SWITCH_VERIFY and READ are forced to checked, so those four always display
                    // as checked whatever was saved.
                    CheckBox[i].Checked = bFlag[i];
                    if ((i == (int)PcReadWriteMenu.FAVORITE.SWITCH_MONITOR_WRITE) ||
                        (i == (int)PcReadWriteMenu.FAVORITE.DEVICE_DATA) ||
                        (i == (int)PcReadWriteMenu.FAVORITE.SWITCH_VERIFY) ||
                        (i == (int)PcReadWriteMenu.FAVORITE.READ))
                    {
                        CheckBox[i].Checked = true;
                    }
                }
                /** Set execution result of processing at the return value */
                bRet = true;
            }
            /** creation of User folder failure at the case */
            else
            {
                /** Set execution result of processing at the return value */
                bRet = false;
            }

            // false is returned only when FindDescendants gives null, and then no checkbox is
            // touched.
            return bRet;
        }

        /// <summary>
        /// Get Favorite Item Model
        /// </summary>
        /// <param name="CheckBox">CheckBox</param>
        /// <remarks>
        /// Get Favorite Item from model data
        /// </remarks>
        public void GetFavoriteItemModel(ref CheckBox[] CheckBox)
        {
            // Unlike GetFavoriteItem, this reads the in-memory model in m_PcReadWriteData rather
            // than the User entity tree, and it applies no forced items here.
            m_PcReadWriteData.GetFavoriteItem(ref CheckBox);
        }

        /// <summary>
        /// Set Favorite Item
        /// </summary>
        /// <param name="CheckBox">checkbox</param>
        /// <returns>
        /// <para>true: Normal Termination</para>
        /// <para>false: Abnormal Termination</para>
        /// </returns>
        public bool SetFavoriteItem(CheckBox[] CheckBox)
        {
            /** Result value of execution processing */
            bool bRet = false;

            /** set favorite item */
            m_PcReadWriteData.SetFavoriteItem(CheckBox);

            /** change Favorite Btn Name */
            m_PcReadWriteData.SetFavoriteDefaultStatus(CheckBox);

            /*retrieve Root*/
            EntityProvider entityProvider = new EntityProvider();

            /** retrieve the Top Element */
            IElement[] DataListArr = (entityProvider.FindRoot("User") as IElement).FindDescendants(User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
            // m_PcReadWriteData and its default status were updated before this lookup, so even
            // when false is returned, the in-memory favorites and the button name state have
            // already changed.
            if (DataListArr != null)
            {
                User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation stData = DataListArr[0] as User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation;
                bool[] bFlag = new bool[(int)PcReadWriteMenu.FAVORITE.ALL];
                /** acquired from CheckBox Form the state of the item */
                for (int i = 0; i < (int)PcReadWriteMenu.FAVORITE.ALL; i++)
                {
                    // The Checked states are copied as they are, so the four forced items are
                    // saved as checked only if their boxes still show checked.
                    bFlag[i] = CheckBox[i].Checked;
                }
                // Persists the flags on the same first OnlineOperationPLCDataOperation element
                // that GetFavoriteItem reads from.
                stData.SetPcReadWriteFavoriteSetData(bFlag);
                /** set execution result of processing at the return value */
                bRet = true;

            }
            /** creation of User folder failure at the case */
            else
            {
                /** Set execution result of processing at the return value */
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Convert TreeIndex
        /// </summary>
        /// <param name="nKind">TreeItemKind</param>
        public TreeItemKind ConvertTreeIndex(int nKind)
        {
            // The favorite dialog maps the index, and the integer result is cast to TreeItemKind
            // without range checking.
            return (TreeItemKind)m_FavoriteDlg.ConvertTreeIndex(nKind);
        }

        /// <summary>
        /// Get Favorite Btn Name
        /// </summary>
        /// <param name="bVerify"> verify</param>
        /// <returns>string: Favorite btn Name</returns>
        public string GetFavoriteBtnName(bool bVerify)
        {
            // Four-way choice: the default favorite status gives the read name, or the verify name
            // when bVerify is set. Otherwise the monitor name is used, or the verify-monitor name
            // when bVerify is set. Example: a non-default status with bVerify true gives
            // STRID_SEQ_VERIFY_MONITOR_FAVORITE.
            string FavoriteBtnName = "";

            if (m_PcReadWriteData.GetFavoriteDefaultStatus())
            {
                if (!bVerify)
                {
                    FavoriteBtnName = GetString(GXW3StringID.STRID_MSG_READ);
                }
                else
                {
                    FavoriteBtnName = GetString(GXW3StringID.STRID_SEQ_VERIFY_FAVORITE);
                }
            }
            else
            {
                if (!bVerify)
                {
                    FavoriteBtnName = GetString(GXW3StringID.STRID_SEQ_MONITOR_FAVORITE);
                }
                else
                {
                    FavoriteBtnName = GetString(GXW3StringID.STRID_SEQ_VERIFY_MONITOR_FAVORITE);
                }
            }

            return FavoriteBtnName;
        }

        /// <summary>
        /// Update Favorite Btn Name
        /// </summary>        
        public void UpdateFavoriteBtnName()
        {
            // The main favorite button always gets the non-verify name. The second sequence button
            // is updated only when the current tab is in Verify mode.
            string FavoriteBtnName = GetFavoriteBtnName(false);
            m_PcReadWriteDlg.GetCurrentRWTabPage.UpdateFavoriteBtnName(FavoriteBtnName);
            if (tabMode.Verify == m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode)
            {
                string FavoriteVerifyBtnName = GetFavoriteBtnName(true);
                m_PcReadWriteDlg.GetCurrentRWTabPage.UpdateFavoriteBtnNameSeq(FavoriteVerifyBtnName);
            }            
        }

        /// <summary>
        /// Get Display Item
        /// </summary>
        /// <param name="CheckBox">checkbox</param>
        /// <returns>
        /// <para>true: Normal Termination</para>
        /// <para>false: Abnormal Termination</para>
        /// </returns>
        public bool GetDispItem(ref CheckBox[] CheckBox)
        {
            /** Result value of execution processing */
            bool bRet = false;

            EntityProvider entityProvider = new EntityProvider();
            // Mirrors GetFavoriteItem but loads the display-item flags, with the same four items
            // forced to checked after loading.
            IElement[] DataListArr = (entityProvider.FindRoot("User") as IElement).FindDescendants(User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
            if (DataListArr != null)
            {
                User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation stData = DataListArr[0] as User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation;
                bool[] bFlag = new bool[(int)PcReadWriteMenu.FAVORITE.ALL];
                // Display-item flags use the same FAVORITE.ALL length and indices as the favorite
                // flags.
                stData.GetPcReadWriteDispItemData(bFlag);

                for (int i = 0; i < (int)PcReadWriteMenu.FAVORITE.ALL; i++)
                {
                    CheckBox[i].Checked = bFlag[i];
                    if ((i == (int)PcReadWriteMenu.FAVORITE.SWITCH_MONITOR_WRITE) ||
                        (i == (int)PcReadWriteMenu.FAVORITE.DEVICE_DATA) ||
                        (i == (int)PcReadWriteMenu.FAVORITE.SWITCH_VERIFY) ||
                        (i == (int)PcReadWriteMenu.FAVORITE.READ))
                    {
                        CheckBox[i].Checked = true;
                    }
                }
                bRet = true;
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// set Display Item
        /// </summary>
        /// <param name="CheckBox">checkbox</param>
        /// <returns>
        /// <para>true: Normal Termination</para>
        /// <para>false: Abnormal Termination</para>
        /// </returns>
        public bool SetDispItem(CheckBox[] CheckBox)
        {
            /** Result value of execution processing */
            bool bRet = false;

            EntityProvider entityProvider = new EntityProvider();
            IElement[] DataListArr = (entityProvider.FindRoot("User") as IElement).FindDescendants(User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
            // Unlike SetFavoriteItem, this persists only to the User element and leaves
            // m_PcReadWriteData untouched.
            if (DataListArr != null)
            {
                User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation stData = DataListArr[0] as User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation;
                bool[] bFlag = new bool[(int)PcReadWriteMenu.FAVORITE.ALL];
                for (int i = 0; i < (int)PcReadWriteMenu.FAVORITE.ALL; i++)
                {
                    bFlag[i] = CheckBox[i].Checked;
                }
                stData.SetPcReadWriteDispItemData(bFlag);
                bRet = true;
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }
        #endregion
       
        #region PLCRead
        /// <summary>
        /// PLC Read     
        /// </summary>
        /// <param name="stPcReadWriteItemDataList"> PcReadWriteItemDataList</param>
        /// <param name="Handle">IntPtr  Toinquiredialogbox</param>
        /// <returns>Error Code</returns>
        public uint PLCRead( User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemDataList ,IntPtr Handle)
        {
             /** Result value of execution processing */
            uint ulRet = (uint)MemoryOperationController.RETURN_CODE.FAILED;
            // Any exception is shown through MemoryCapacityMessage and turned into FAILED. If the
            // User element lookup gives null, the initial FAILED value is returned.
            try
            {
                /** get top folder */
                 EntityProvider entityProvider = new EntityProvider();
                 // The read item list is stored on the User element before the read controller is
                 // requested.
                 IElement[] DataListArr = (entityProvider.FindRoot("User") as IElement).FindDescendants(User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);

                 if (DataListArr != null)
                 {
                     (DataListArr[0] as  User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation).SetPlcReadInformation(stPcReadWriteItemDataList);

                     /** retrieve the service provider object */
                     ServiceProvider provider = new ServiceProvider();
                     IPLCDataOperationReadController lpPLCDataOperationReadController = null;
                     provider.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationReadController>(out lpPLCDataOperationReadController);
                     // A missing read controller returns FAILED before the HWND or any reading
                     // flag is set.
                     if (lpPLCDataOperationReadController == null)
                     {
                         /** return the value of unsuccessful end */
                         return (uint)MemoryOperationController.RETURN_CODE.FAILED;
                     }
                
                     lpPLCDataOperationReadController.SetHWND(Handle);

                     // The new-read flag is passed to the controller once: bNewReadFinish latches
                     // true after first use, and this method never clears it.
                     if (m_PcReadWriteDlg.NewReadFlag && !bNewReadFinish)
                     {
                         lpPLCDataOperationReadController.SetNewReadFlg(true);
                         bNewReadFinish = true;
                     }

                     // SetPLCReadingFlg(true) and SetPLCReadingFlg(false) bracket the controller
                     // call. An exception from PLCRead goes to the catch without reaching the
                     // false call.
                     SetPLCReadingFlg(true);
                     ulRet = lpPLCDataOperationReadController.PLCRead();
                     m_PcReadWriteDlg.Activate();
                     SetPLCReadingFlg(false);

                     // Runs after every read, so a new-read request never carries over to the next
                     // call.
                     lpPLCDataOperationReadController.SetNewReadFlg(false);
                 }
            }
            catch (System.Exception Exc)
            {
                 /** There was the error message display of the reason */
                MemoryCapacityMessage.Instance.ShowMessage(Exc);
                 /** return the Error Code */
                return (uint)MemoryOperationController.RETURN_CODE.FAILED;
            }

             /** return the operation result */
            return ulRet;
        }
        #endregion

        #region PLCWrite
        /// <summary>
        /// PLC Write
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">PcReadWriteItemDataList</param>
        /// <param name="Handle">IntPtr  form Handle</param>
        /// <returns>error code</returns>
        internal uint PLCWrite(User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle)
        {
            // iRet holds the CPU kind from GetSupportInfo(1, 26300) and is compared with SD_CPU
            // after the write.
            IHWInfoProvider hwInfoProvider;
            new ServiceProvider().ProvideService(out hwInfoProvider);
            int iRet = hwInfoProvider.GetSupportInfo(1, 26300);

            // Eight zero entries in WorkDeviceNo99 are taken to mean not yet loaded. The list is
            // then cleared and refilled from the controller, and any non-success code is returned
            // as is. Once any of the eight entries is nonzero, the list is not reloaded.
            if (WorkDeviceNo99[0] == 0 && WorkDeviceNo99[1] == 0 && WorkDeviceNo99[2] == 0 && WorkDeviceNo99[3] == 0 && WorkDeviceNo99[4] == 0
                 && WorkDeviceNo99[5] == 0 && WorkDeviceNo99[6] == 0 && WorkDeviceNo99[7] == 0)
            {
                WorkDeviceNo99.Clear();
                uint retval = m_lpiPlcDataOperationWriteController.GetCpuSupportStatusForR(ref WorkDeviceNo99);
                if (retval != (uint)MemoryOperationController.RETURN_CODE.SUCCESS)
                {
                    return retval;
                }
            }

            // The item list is passed by ref, so this check may change it before it is stored. Any
            // non-success result becomes FAILED and nothing is written.
            if (CheckWorkDevice99ForPLCWrite(ref stPcReadWriteItemDataList) != (uint)MemoryOperationController.RETURN_CODE.SUCCESS)
            {
                return (uint)MemoryOperationController.RETURN_CODE.FAILED;
            }

            /** Result value of execution processing */
            uint ulRet = (uint)MemoryOperationController.RETURN_CODE.FAILED;
            // These flags are filled through ref by PrepareCheckPLCWrite and then steer the boot
            // setting, the early stop and the remote-run prompt.
            bool bFlag = false;
            bool bTransitionfalg = false;
            bool bBootHandle = false;
            bool bAllTransitionAllowl = false;
            bool bBoot = false;
            try
            {
                
                /** retrieve the top folder */
                EntityProvider entityProvider = new EntityProvider();
                IElement[] DataListArr = (entityProvider.FindRoot("User") as IElement).FindDescendants(User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                if (DataListArr != null)
                {
                    (DataListArr[0] as User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation).SetPlcWriteInformation(stPcReadWriteItemDataList);

                    /** retrieve the Service Provider object */
                    ServiceProvider serviceProvider = new ServiceProvider();
                    IPLCDataOperationWriteController lpPLCDataOperationWriteController = null;
                    serviceProvider.ProvideService<IPLCDataOperationWriteController>(out lpPLCDataOperationWriteController);
                    if (lpPLCDataOperationWriteController == null)
                    {
                        /** return the value of unsuccessful end */
                        return (uint)MemoryOperationController.RETURN_CODE.FAILED;
                    }
                    lpPLCDataOperationWriteController.SetHWND(Handle);

                    // The convert-all flag read from the project's OnlineOperationDlgInfo is
                    // passed to the preparation step and later cleared only after a fully
                    // successful write.
                    IOnlineOperationDlgInfo writeOptionAccess = (entityProvider.FindRoot("Project") as IElement).FindFirstDescendant(OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo) as IOnlineOperationDlgInfo;
                    bool bToWriteFlag = writeOptionAccess.GetPLCWriteConvertAllFlag();

                    /** write prepare（Judgment of writeable and transition control） */
                    bFlag = PrepareCheckPLCWrite(ref lpPLCDataOperationWriteController, stPcReadWriteItemDataList, ref bTransitionfalg, ref bBootHandle, ref bAllTransitionAllowl, bToWriteFlag, ref bBoot);
                    // bBootHandle is checked before bFlag, so STOP_PLC_WRITE is returned even when
                    // preparation reported success.
                    if (bBootHandle)
                    {
                        return (uint)MemoryOperationController.RETURN_CODE.STOP_PLC_WRITE;
                    }
                    // When preparation reports false, nothing is written and the initial FAILED
                    // value is returned.
                    if (bFlag)
                    {
                        /** set the Boot model setup value */
                        lpPLCDataOperationWriteController.SetBoot(bBoot);
                        /** execute PC write */
                        PLCWriteResult stPLCWriteResult = new PLCWriteResult();
                        // The write result is collected in stPLCWriteResult, but only the returned
                        // code drives the steps after this call.
                        ulRet = lpPLCDataOperationWriteController.PLCWrite(ref stPLCWriteResult);
                        m_PcReadWriteDlg.Activate();

                        //For SD and RD series
                        bool bShowSettingMessage = false;
                        // For an SD CPU that reports BEING_EXECUTED, the operation status is read.
                        // If the read succeeds with the RUN bit set and the RESET bit clear, the
                        // write counts as a plain success. Example: RUN and RESET both set leads
                        // to the pause message instead.
                        if (((int)HWINFO_ID.SD_CPU == iRet) && ((uint)MemoryOperationController.RETURN_CODE.BEING_EXECUTED == ulRet))
                        {

                            bShowSettingMessage = true;
                            ushort usPCOperationStatus = (ushort)0;
                            uint retval = this.GetResetStatus(out usPCOperationStatus);
                            if ((retval == (uint)MemoryOperationController.RETURN_CODE.SUCCESS) && (((int)CPU_OPERATION_STATUS_ID._RUN == (usPCOperationStatus & (int)CPU_OPERATION_STATUS_ID._RUN)))
                                && ((0 == (usPCOperationStatus & (int)CPU_OPERATION_STATUS_ID.RESET))))
                            {
                                bShowSettingMessage = false;
                                ulRet = (uint)MemoryOperationController.RETURN_CODE.SUCCESS;
                            }
                        }
                        // Both outcomes become SUCCESS, but the pause-message path is followed by
                        // an else-if, so it skips the remote-run prompt.
                        if (bShowSettingMessage)
                        {
                            ShowMessage(GXW3StringID.STRID_MSG_WRITE_ONLY_PARAM_PAUSE, null);
                            ulRet = (uint)MemoryOperationController.RETURN_CODE.SUCCESS;
                        }
                        /** In the case of normal termination */
                        else if (ulRet == (uint)MemoryOperationController.RETURN_CODE.SUCCESS)
                        {
                            // The option is looked up by the name exactly as spelled in the
                            // literal.
                            bool bStopPC = GetOptionDataBoolValue("StopPCAndNotRemoteRunAgterAllCompileAndUpload");
                            // With all transitions allowed, the convert-all flag set and the stop
                            // option off, no prompt is shown. Otherwise the user is asked whenever
                            // IsStratRemoteRun is true, so IsStratRemoteRun can be evaluated
                            // twice.
                            if (bAllTransitionAllowl && bToWriteFlag && (!bStopPC) && IsStratRemoteRun(bTransitionfalg))
                            {
                                //do nothing 
                            }
                            else
                            if (IsStratRemoteRun(bTransitionfalg))
                            {
                                /** Prompt the user to confirm 'CPU status data start PLC operation? */
                                DialogResult dlgResult = MemoryCapacityMessage.Instance.ShowSelectDialog(GXW3StringID.STRID_MSG_QUESTION_OP_STATE_CHANGE, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                                /** execute the write processing per the user selection content */
                                if (dlgResult == DialogResult.Yes)
                                {
                                    // On Yes, the SetStatus result replaces ulRet, so a failed
                                    // status change makes the whole write return that code and
                                    // keeps the convert-all flag set. On No, ulRet stays SUCCESS.
                                    ulRet = lpPLCDataOperationWriteController.SetStatus((ushort)PLC_OPERATION_STATUS_ID.TO_RUN_WITH_OUT_PROJECT_SETTING);
                                }
                            }
                        }

                        // The convert-all flag is cleared only when the final code is SUCCESS,
                        // including after the pause message and after a successful status change.
                        if (ulRet == (uint)MemoryOperationController.RETURN_CODE.SUCCESS)
                        {
                            writeOptionAccess.SetPLCWriteConvertAllFlag(false);
                        }
                    }
                }
                /** creation of top folder failure at the case */
                else
                {
                    /** return the value of unsuccessful end */
                    return (uint)MemoryOperationController.RETURN_CODE.FAILED;
                }
            }
            catch (System.Exception Exc)
            {
                /** There was the error message display of the reason */
                MemoryCapacityMessage.Instance.ShowMessage(Exc);
                /** return the Error Code */
                return (uint)MemoryOperationController.RETURN_CODE.FAILED;
            }

            /** return the operation result */
            return ulRet;

        }
        #endregion



    }
}
