/*
 * Keeps one parameter node's link transfer settings in memory, loads them from and writes them
 * back to the project entity, and runs the checker over them. Initialize must run first: it stores
 * the element IDs, connects the checker and connects LinkTransferUpdated to the link transfer
 * element. BuildItemInfoArray then reads the node ID and combo definitions and loads the rows.
 * ShowSubWindow edits a copy in a dialog, which calls check through the ICheck interface, and
 * ApplyEditValue writes the rows and checks them in. m_bSenderWindow keeps the update handler from
 * reloading during this controller's own check-in, and Terminate disconnects the handler.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    using C1.Win.C1FlexGrid;
    using C1.Win.C1FlexGrid.Util;
    using Mileria.GXW3.Controller.Checker.Managed;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Utility.Managed.Parameter;
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public class LinkTransferItemController : LinkTransferDialog.ICheck
    {
        /// <summary>
        /// ID of the link transfer element, used for OperateElement, the signal connection and data
        /// access; Initialize sets it.
        /// </summary>
        private ulong m_llLinkTransferElementID;
        protected ulong m_llUnitParameterElementID;
        private string m_szChildElementName;
        private CheckerAccessor m_CheckerAccessor;
        /// <summary>
        /// Node ID read by BuildItemInfoArray; while it is 0, RegistNodeEdittingValue writes
        /// nothing.
        /// </summary>
        private uint m_dwNodeID;
        private int m_iRecordCount;
        /// <summary>
        /// Combo definitions from the window info; GetLinkTransferUnitKindInfo uses them to map
        /// units to kind names.
        /// </summary>
        private ST_PARAM_WNDINFO_LINKTRANSFER_COMBO m_stUnitCombo;
        private EntityAccessor m_EntityAccessor;
        /// <summary>
        /// Working copy of the rows: replaced by a dialog result or reloaded from the entity, and
        /// written back by ApplyEditValue.
        /// </summary>
        private List<LinkTransferData> m_EdittingData;
        private bool m_bUseDataAssurance;
        /// <summary>
        /// Set when the dialog returns OK or when defaults are restored while rows exist; only a
        /// successful ApplyEditValue clears it.
        /// </summary>
        private bool m_bModified;
        /// <summary>
        /// ID of the connected slot; 0 means there is no handler to disconnect.
        /// </summary>
        private ulong m_slotID;
        private SignalHandler m_signalHandler;
        /// <summary>
        /// True only during the check-in in RegistAndCheckinEdittingValue, so LinkTransferUpdated
        /// ignores updates that arrive during that step.
        /// </summary>
        private bool m_bSenderWindow;
        protected EventTransfer m_EventTransferInstance;

        public LinkTransferItemController(EventTransfer EventTransferInstance)
        {
            this.m_EventTransferInstance = EventTransferInstance;
            this.m_dwNodeID = 0;
            this.m_stUnitCombo = new ST_PARAM_WNDINFO_LINKTRANSFER_COMBO();
            this.m_stUnitCombo.Clear();
            this.m_EdittingData = new List<LinkTransferData>();
            this.m_bModified = false;
            this.m_bSenderWindow = false;
        }

        /// <summary>
        /// Maps a device code to the group matched against usDevInfo in the unit definitions: the
        /// four codes in the second case give 1, and every other code, including the two in the
        /// first case, gives 0.
        /// </summary>
        private ushort GetDeviceGroup(byte ucDevCode)
        {
            ushort usDevGrp = 0;
            switch (ucDevCode)
            {
                case 0x30:
                case 0x14:
                    usDevGrp = 0;
                    break;

                case 0x1c:
                case 0x3c:
                case 0x1a:
                case 0x3a:
                    usDevGrp = 1;
                    break;
            }
            return usDevGrp;
        }

        /// <summary>
        /// Finds the kind name of the unit that a row's source or destination IONo refers to. For
        /// each mounted unit it looks up a unit key by element name and module function kind, then
        /// scans the unit definitions that have that key and the row's device group. A failed
        /// setting-mode read, or a mode of 1, ends the scan for that unit. The first definition
        /// whose computed IONo matches supplies szItemKey1_Link; if none matches, an empty string
        /// is returned.
        /// </summary>
        private string GetLinkTransferUnitKindInfo(List<IParameterMELSECNETUnitInfo> MNetUnitList, LinkTransferData setData, bool bTargetSrc)
        {
            string szKindName = "";
            uint TargetIONo = 0;
            byte ucDevCode = 0;
            if (bTargetSrc)
            {
                TargetIONo = setData.SrcUnitNo;
                ucDevCode = setData.SrcDevice.ucDevCode;
            }
            else
            {
                TargetIONo = setData.DstUnitNo;
                ucDevCode = setData.DstDevice.ucDevCode;
            }
            ushort usDevGrp = this.GetDeviceGroup(ucDevCode);
            foreach (IParameterMELSECNETUnitInfo unitInfo in MNetUnitList)
            {
                if (!unitInfo.GetSystemMounting())
                {
                    continue;
                }
                string sUnitKey = "";
                uint dwIONo = 0;
                bool Found = false;
                string sElemName = unitInfo.Name;
                string sModuleFuncKind = unitInfo.GetModuleFuncKindStr();
                foreach (ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_ELEMENT_LINK element in this.m_stUnitCombo.stElemLinks)
                {
                    if ((sElemName == element.szKey1_ElemName) && (sModuleFuncKind == element.szKey2_ModuleFuncKindStr))
                    {
                        sUnitKey = element.szValue_UnitKey;
                        break;
                    }
                }
                // A unit with no element-link entry cannot match any definition, so it is skipped.
                if (sUnitKey == "")
                {
                    continue;
                }
                dwIONo = 0;
                Found = false;
                foreach (ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_UNIT_DEF st_param_wndinfo_linktransfer_combo_unit_def in this.m_stUnitCombo.stUnitDefs)
                {
                    if ((sUnitKey != st_param_wndinfo_linktransfer_combo_unit_def.szUnitKey_Link) || (usDevGrp != st_param_wndinfo_linktransfer_combo_unit_def.usDevInfo))
                    {
                        continue;
                    }
                    uint settingMode = 0;
                    if (!EntityAccessor.GetParameterSettingMode(unitInfo, out settingMode))
                    {
                        break;
                    }
                    if (1 == settingMode)
                    {
                        break;
                    }
                    // With this flag set, the IONo comes from the first ParameterMELSECNETUnitInfo
                    // descendant of the unit's parent instead of from the unit itself.
                    if (st_param_wndinfo_linktransfer_combo_unit_def.bPort2CCIECorCCIEF)
                    {
                        dwIONo = (unitInfo.Parent.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo)[0] as IParameterMELSECNETUnitInfo).GetIONo();
                    }
                    else
                    {
                        dwIONo = unitInfo.GetIONo();
                    }
                    if (TargetIONo == dwIONo)
                    {
                        szKindName = st_param_wndinfo_linktransfer_combo_unit_def.szItemKey1_Link;
                        Found = true;
                        break;
                    }
                }
                if (Found)
                {
                    break;
                }
            }
            return szKindName;
        }

        /// <summary>
        /// Hands the dialog a new list of Clone results rather than m_EdittingData itself;
        /// ShowSubWindow replaces m_EdittingData only on OK. The dialog comes from the overridable
        /// CreateLinkTransferDialog and gets this controller as its checker; false is returned when
        /// no dialog is created or SetData fails.
        /// </summary>
        protected bool PreShowLinkTransferDialog(out LinkTransferDialog lintTransferDialog)
        {
            List<LinkTransferData> data = new List<LinkTransferData>();
            foreach (LinkTransferData elem in this.m_EdittingData)
            {
                data.Add(elem.Clone());
            }
            List<IParameterMELSECNETUnitInfo> MNetUnitList = new List<IParameterMELSECNETUnitInfo>();
            EntityAccessor.GetMELSECNETUnitInfoList(ref MNetUnitList);
            lintTransferDialog = this.CreateLinkTransferDialog();
            if (lintTransferDialog == null)
            {
                return false;
            }
            return lintTransferDialog.SetData(data, this.m_bUseDataAssurance, MNetUnitList, this.m_stUnitCombo, this, this.m_iRecordCount);
        }

        /// <summary>
        /// Writes the rows to the node between OperateElement calls with 0 and 2, then runs the
        /// simple check and, only if it passes, the multiple check. The return value only reports
        /// whether the write succeeded; check results stay in m_CheckerAccessor, where check reads
        /// them with IsError.
        /// </summary>
        private bool CheckEdittingValue(List<LinkTransferData> CheckDatas, bool useDataAssurance)
        {
            if (!EntityAccessor.OperateElement(0, this.m_llLinkTransferElementID, this.m_szChildElementName, false))
            {
                return false;
            }
            bool bRegistSucceed = this.RegistNodeEdittingValue(CheckDatas, useDataAssurance);
            bool bHasNoError = true;
            if (bRegistSucceed)
            {
                bHasNoError = this.m_CheckerAccessor.CheckSimpleParameter(this.NodeID, this.m_llLinkTransferElementID, this.m_szChildElementName);
            }
            if (bRegistSucceed && bHasNoError)
            {
                bHasNoError = this.m_CheckerAccessor.CheckMultipleParameter(this.NodeID, this.m_llLinkTransferElementID, this.m_szChildElementName);
            }
            // Runs on every path once the first OperateElement call has succeeded, whether or not
            // the write or the checks succeeded.
            EntityAccessor.OperateElement(2, this.m_llLinkTransferElementID, this.m_szChildElementName, false);
            return bRegistSucceed;
        }

        /// <summary>
        /// Records a UI error on the checker for each row with a zero transfer point or a device
        /// number equal to uint.MaxValue, passing the row index so RegistCheckResultToTransferData
        /// can find the row. Callers learn the outcome through IsError, not through the return
        /// value.
        /// </summary>
        private bool CheckEmptyValue(List<LinkTransferData> CheckDatas)
        {
            for (int i = 0; i < CheckDatas.Count; i++)
            {
                if (CheckDatas[i].TransferPoint == 0)
                {
                    this.m_CheckerAccessor.MakeUIError(10, this.NodeID, (uint) i, 7);
                }
                if (uint.MaxValue == CheckDatas[i].SrcDevice.dwDevNo)
                {
                    this.m_CheckerAccessor.MakeUIError(10, this.NodeID, (uint) i, 5);
                }
                if (uint.MaxValue == CheckDatas[i].SrcEndDeviceNo)
                {
                    this.m_CheckerAccessor.MakeUIError(10, this.NodeID, (uint) i, 100);
                }
                if (uint.MaxValue == CheckDatas[i].DstDevice.dwDevNo)
                {
                    this.m_CheckerAccessor.MakeUIError(10, this.NodeID, (uint) i, 6);
                }
            }
            return true;
        }

        /// <summary>
        /// Loads the node's rows and the data assurance flag from the entity, converting each row
        /// field by field and calling UpdateEndDevNo on it. The flag is bit 15 of the value at ID
        /// 0x1195: 0x8001 gives true and 0x0001 gives false. A failed row read leaves the list
        /// unchanged; a failed flag read returns false after the list has already been replaced.
        /// </summary>
        private bool GetLinkTransferSettingData(ref List<LinkTransferData> EdittingDataList, ref bool useDataAssurance)
        {
            List<ST_PARAM_LINKTRANSFER_SETTING> EditNodeDataList = new List<ST_PARAM_LINKTRANSFER_SETTING>();
            if (0 != this.m_EntityAccessor.GetEditingValue_LinkTransferSetting(this.NodeID, ref EditNodeDataList))
            {
                return false;
            }
            EdittingDataList.Clear();
            foreach (ST_PARAM_LINKTRANSFER_SETTING st_param_linktransfer_setting in EditNodeDataList)
            {
                LinkTransferData item = new LinkTransferData();
                item.SrcDevice.CopyFromParamData(st_param_linktransfer_setting.stSrcUnitDevice);
                item.DstDevice.CopyFromParamData(st_param_linktransfer_setting.stDstUnitDevice);
                item.TransferPoint = st_param_linktransfer_setting.dwTransferPoint;
                item.SrcUnitNo = st_param_linktransfer_setting.dwSrcUnitIONo;
                item.DstUnitNo = st_param_linktransfer_setting.dwDstUnitIONo;
                item.SrcUnitSeries = st_param_linktransfer_setting.wSrcUnitSeries;
                item.DstUnitSeries = st_param_linktransfer_setting.wDstUnitSeries;
                item.UpdateEndDevNo();
                EdittingDataList.Add(item);
            }
            uint data = 0;
            if (0 != this.m_EntityAccessor.GetEditingValue_UInteger(0x1195, ref data))
            {
                return false;
            }
            uint flag = 0x8000;
            useDataAssurance = (data & flag) == flag;
            return true;
        }

        /// <summary>
        /// Handles Updated signals on the link transfer element. It ignores signals whose args lack
        /// an entry keyed by the element name with that name as its value, and signals that arrive
        /// during this controller's own check-in. Otherwise it reloads the rows, rebuilds the kind
        /// names and fires UpdateGrid and UpdateTreeStatus for the unit parameter element, leaving
        /// m_bModified unchanged. It returns false only when the reload fails.
        /// </summary>
        private bool LinkTransferUpdated(IElement elem, SignalArgs args)
        {
            if (((args == null) || !args.ContainsKey(elem.Name)) || (elem.Name != args[elem.Name]))
            {
                return true;
            }
            if (this.m_bSenderWindow)
            {
                return true;
            }
            if (!this.GetLinkTransferSettingData(ref this.m_EdittingData, ref this.m_bUseDataAssurance))
            {
                return false;
            }
            this.UpdateLinkTransferSettingData();
            this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llUnitParameterElementID, EventType.UpdateGrid, 0);
            this.m_EventTransferInstance.FireEvent<EventParam>(this.m_llUnitParameterElementID, EventType.UpdateTreeStatus, 0);
            return true;
        }

        /// <summary>
        /// Copies checker errors into the rows: dwSubInfo selects the row, and dwSubInfo2 together
        /// with that row's source device selects the column through ErrPosToTransferDataCol. A
        /// later error for the same cell replaces the earlier one.
        /// </summary>
        private void RegistCheckResultToTransferData(ref List<LinkTransferData> TransferDatas)
        {
            List<ST_PARAM_CHECKRESULT> errlist = new List<ST_PARAM_CHECKRESULT>();
            this.m_CheckerAccessor.GetErrorInfoList(ref errlist);
            foreach (ST_PARAM_CHECKRESULT element in errlist)
            {
                int errcol = LinkTransferDialog.ErrPosToTransferDataCol(TransferDatas[(int) element.dwSubInfo].SrcDevice, element.dwSubInfo2);
                TransferDatas[(int) element.dwSubInfo].ErrorInfos[errcol] = new Tuple<int, string>(element.iErrorCode, element.szErrMessage);
            }
        }

        /// <summary>
        /// Writes m_EdittingData after an OperateElement call with 0, then checks it in with code
        /// 1; if the write or the check-in fails, it calls code 2 and returns false.
        /// </summary>
        private bool RegistAndCheckinEdittingValue()
        {
            if (!EntityAccessor.OperateElement(0, this.m_llLinkTransferElementID, this.m_szChildElementName, false))
            {
                return false;
            }
            if (!this.RegistNodeEdittingValue(this.m_EdittingData, this.m_bUseDataAssurance))
            {
                EntityAccessor.OperateElement(2, this.m_llLinkTransferElementID, this.m_szChildElementName, false);
                return false;
            }
            // Set only around the check-in, so LinkTransferUpdated, if it runs meanwhile, does not
            // reload the data just written.
            this.m_bSenderWindow = true;
            bool checkInResult = EntityAccessor.OperateElement(1, this.m_llLinkTransferElementID, this.m_szChildElementName, false);
            this.m_bSenderWindow = false;
            if (!checkInResult)
            {
                EntityAccessor.OperateElement(2, this.m_llLinkTransferElementID, this.m_szChildElementName, false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Connects LinkTransferUpdated to the link transfer element's Updated signals without
        /// bubbling and keeps the slot ID for UnRegistEventHandler. m_llLinkTransferElementID must
        /// already be set, as Initialize ensures.
        /// </summary>
        private void RegistEventHandler()
        {
            using (EntityProvider provider = new EntityProvider())
            {
                this.m_signalHandler = new SignalHandler();
                IElement elem = provider.FindElement(this.m_llLinkTransferElementID);
                ISlot slot = this.m_signalHandler.CreateSlot(new CallBack(this.LinkTransferUpdated), Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
                this.m_slotID = elem.Connect(slot);
            }
        }

        /// <summary>
        /// Converts the rows back into ST_PARAM_LINKTRANSFER_SETTING items, the reverse of
        /// GetLinkTransferSettingData, and writes them along with the flag value. Without a node ID
        /// it returns true and writes nothing.
        /// </summary>
        private bool RegistNodeEdittingValue(List<LinkTransferData> EditDataList, bool useDataAssurance)
        {
            if (this.NodeID == 0)
            {
                return true;
            }
            List<ST_PARAM_LINKTRANSFER_SETTING> setNodeList = new List<ST_PARAM_LINKTRANSFER_SETTING>();
            foreach (LinkTransferData elem in EditDataList)
            {
                ST_PARAM_LINKTRANSFER_SETTING item = new ST_PARAM_LINKTRANSFER_SETTING();
                item.stSrcUnitDevice = elem.SrcDevice.CopyToParamData();
                item.stDstUnitDevice = elem.DstDevice.CopyToParamData();
                item.dwTransferPoint = elem.TransferPoint;
                item.dwSrcUnitIONo = elem.SrcUnitNo;
                item.dwDstUnitIONo = elem.DstUnitNo;
                item.wSrcUnitSeries = elem.SrcUnitSeries;
                item.wDstUnitSeries = elem.DstUnitSeries;
                setNodeList.Add(item);
            }
            if (0 != this.m_EntityAccessor.SetEditingValue_LinkTransferSetting(this.NodeID, ref setNodeList))
            {
                return false;
            }
            // Builds the flag value with bit 0 always set and bit 15 taken from useDataAssurance:
            // true gives 1 | 0x8000 = 0x8001 and false gives 0x0001, matching the 0x8000 mask used
            // when reading.
            Func<int, bool, uint> func = (index, value) => (Convert.ToUInt32(value) << index);
            uint data = func(0, true) | func(15, useDataAssurance);
            if (0 != this.m_EntityAccessor.SetEditingValue_UInteger(0x1195, ref data))
            {
                return false;
            }
            return true;
        }

        public virtual void DeleteLinkTransferDialog()
        {
        }

        public void Terminate()
        {
            this.UnRegistEventHandler();
        }

        private void UnRegistEventHandler()
        {
            if (0 != this.m_slotID)
            {
                using (EntityProvider provider = new EntityProvider())
                {
                    provider.FindElement(this.m_llLinkTransferElementID).Disconnect(this.m_slotID);
                    // Resetting the slot ID to 0 makes a second Terminate call do nothing.
                    this.m_slotID = 0;
                }
            }
        }

        /// <summary>
        /// Recomputes both kind names of every row in place from the current unit list; called
        /// after each load.
        /// </summary>
        private void UpdateLinkTransferSettingData()
        {
            List<IParameterMELSECNETUnitInfo> MNetUnitList = new List<IParameterMELSECNETUnitInfo>();
            EntityAccessor.GetMELSECNETUnitInfoList(ref MNetUnitList);
            foreach (LinkTransferData setData in this.m_EdittingData)
            {
                setData.SrcUnitKindName = this.GetLinkTransferUnitKindInfo(MNetUnitList, setData, true);
                setData.DstUnitKindName = this.GetLinkTransferUnitKindInfo(MNetUnitList, setData, false);
            }
        }

        /// <summary>
        /// m_bModified is cleared only when both the write and the check-in succeed.
        /// </summary>
        public bool ApplyEditValue()
        {
            if (!this.RegistAndCheckinEdittingValue())
            {
                return false;
            }
            this.m_bModified = false;
            return true;
        }

        /// <summary>
        /// Window info is read first because it supplies the node ID and combo definitions that the
        /// row load and the kind-name lookup depend on. The entity accessor is connected before any
        /// rows are read through it.
        /// </summary>
        public bool BuildItemInfoArray()
        {
            ST_PARAM_WNDINFO_LINKTRANSFER_SETTING wndInfo_LinkTransferSetting;
            ParameterDataAccessor da = new ParameterDataAccessor();
            if (!da.ConnectParameterData(this.m_llLinkTransferElementID))
            {
                return false;
            }
            if (!da.GetWndInfo_LinkTransferSetting(out wndInfo_LinkTransferSetting))
            {
                return false;
            }
            this.m_dwNodeID = wndInfo_LinkTransferSetting.dwNodeID;
            this.m_iRecordCount = wndInfo_LinkTransferSetting.iRecordCount;
            this.m_stUnitCombo = wndInfo_LinkTransferSetting.stUnitCombo;
            this.m_EntityAccessor = new EntityAccessor();
            if (!this.m_EntityAccessor.ConnectEntity(this.m_llLinkTransferElementID, this.m_szChildElementName))
            {
                return false;
            }
            if (!this.GetLinkTransferSettingData(ref this.m_EdittingData, ref this.m_bUseDataAssurance))
            {
                return false;
            }
            this.UpdateLinkTransferSettingData();
            return true;
        }

        /// <summary>
        /// Returns false only when a check step could not run; Error reports whether problems were
        /// found. Results are cleared first, so errors from an earlier run do not carry over.
        /// CheckEdittingValue runs only when the empty-value pass recorded no error.
        /// </summary>
        public bool check(ref List<LinkTransferData> CheckData, bool useDataAssurance, out bool Error)
        {
            Error = false;
            this.m_CheckerAccessor.ClearResults();
            if (!this.CheckEmptyValue(CheckData))
            {
                return false;
            }
            if (this.m_CheckerAccessor.IsError())
            {
                this.RegistCheckResultToTransferData(ref CheckData);
                Error = true;
                return true;
            }
            if (!this.CheckEdittingValue(CheckData, useDataAssurance))
            {
                return false;
            }
            if (this.m_CheckerAccessor.IsError())
            {
                this.RegistCheckResultToTransferData(ref CheckData);
                Error = true;
                return true;
            }
            return true;
        }

        public virtual PrintDocument GetLinkTransferDialogPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            return null;
        }

        /// <summary>
        /// True when there are no rows and data assurance is off, the state RestoreDefaultValue
        /// produces.
        /// </summary>
        public bool IsDefaultValue(bool bSubWnd)
        {
            return ((this.m_EdittingData.Count == 0) && !this.m_bUseDataAssurance);
        }

        public bool IsIncludeNodeID(uint dwNodeID)
        {
            if (this.NodeID == dwNodeID)
            {
                return true;
            }
            // 0x1195 is the ID this controller reads and writes the data assurance flag under, so
            // it is claimed along with the node ID.
            if (0x1195 == dwNodeID)
            {
                return true;
            }
            return false;
        }

        public bool IsModified()
        {
            return this.m_bModified;
        }

        /// <summary>
        /// Stores the IDs, looks up the link transfer element ID and connects the checker,
        /// returning false at the first failure; the handler is registered only after both succeed.
        /// </summary>
        public bool Initialize(ulong llElementID, string szChildElementName)
        {
            this.m_llUnitParameterElementID = llElementID;
            this.m_szChildElementName = szChildElementName;
            if (!EntityAccessor.GetParameterLinkTransferElementID(ref this.m_llLinkTransferElementID))
            {
                return false;
            }
            this.m_CheckerAccessor = new CheckerAccessor();
            if (!this.m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }
            this.RegistEventHandler();
            return true;
        }

        public uint NodeID
        {
            get
            {
                return this.m_dwNodeID;
            }
        }

        /// <summary>
        /// Returns 2 if any row has an error, otherwise 1 if the settings differ from the defaults,
        /// otherwise 0. An error takes precedence over a change, and the result is always 0 when
        /// bSubWnd is false.
        /// </summary>
        public ushort CheckDataStatus(bool bSubWnd)
        {
            if (bSubWnd)
            {
                foreach (LinkTransferData datas in this.m_EdittingData)
                {
                    if (datas.IsError)
                    {
                        return 2;
                    }
                }
                if (!this.IsDefaultValue(bSubWnd))
                {
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Overridable factory used by PreShowLinkTransferDialog; a null result makes that step
        /// return false.
        /// </summary>
        protected virtual LinkTransferDialog CreateLinkTransferDialog()
        {
            return new LinkTransferDialog();
        }

        public ulong LinkTransferElementID
        {
            get
            {
                return this.m_llLinkTransferElementID;
            }
        }

        public string ChildElementName
        {
            get
            {
                return this.m_szChildElementName;
            }
        }

        /// <summary>
        /// Only an OK result replaces m_EdittingData with the dialog's rows and marks the
        /// controller modified; GetData also writes the data assurance flag through its ref
        /// argument. The dialog is disposed in every case, including when setup fails after it was
        /// created.
        /// </summary>
        public void ShowSubWindow()
        {
            LinkTransferDialog lintTransferDialog = null;
            try
            {
                if (this.PreShowLinkTransferDialog(out lintTransferDialog) && (DialogResult.OK == lintTransferDialog.ShowDialog()))
                {
                    List<LinkTransferData> transferData = new List<LinkTransferData>();
                    lintTransferDialog.GetData(ref transferData, ref this.m_bUseDataAssurance);
                    this.m_EdittingData = transferData;
                    this.m_bModified = true;
                }
            }
            finally
            {
                if (lintTransferDialog != null)
                {
                    lintTransferDialog.Dispose();
                }
            }
        }

        /// <summary>
        /// Clears the rows and turns data assurance off; the controller is marked modified only if
        /// there were rows.
        /// </summary>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            if (this.m_EdittingData.Count != 0)
            {
                this.m_bModified = true;
            }
            this.m_EdittingData.Clear();
            this.m_bUseDataAssurance = false;
            return true;
        }
    }
}
