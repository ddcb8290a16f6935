namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    #region Using namespace

    using Mileria.GXW3.Controller.Checker.Managed;
    using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
    using Mileria.GXW3.Utility.Managed.Parameter;
    using System.Collections.Generic;
    using System.Drawing;

    #endregion Using namespace

    /// <summary>
    /// Parameter Editor Type definition
    /// </summary>
    public class KindIndex
    {

        /// <summary>
        /// Undefined
        /// </summary>
        public const int None = 0xff;

        /// <summary>
        /// System Parameter
        /// </summary>
        public const int SystemParameter = 0x0;

        /// <summary>
        /// CPU parameter
        /// </summary>
        public const int CpuParameter = 0x1;

        /// <summary>
        /// Unit parameter
        /// </summary>
        public const int UnitParameter = 0x2;

        /// <summary>
        /// Expansion module parameter(Expanded by simple motion)
        /// </summary>
        public const int ExUnitParameter = 0x3;

        /// <summary>
        /// Remote password
        /// </summary>
        public const int RemotePassword = 0x4;

        /// <summary>
        /// Global label
        /// </summary>
        public const int GlobalLabel = 0x5;

        /// <summary>
        /// Program File
        /// </summary>
        public const int ProgramFile = 0x6;

        /// <summary>
        /// FB File
        /// </summary>
        public const int FBFile = 0x7;

        /// <summary>
        /// Device Comment
        /// </summary>
        public const int DeviceComment = 0x8;

        /// <summary>
        /// Device Initialize Setting
        /// </summary>
        public const int DeviceInitialVal = 0x9;

        /// <summary>
        /// Protocol setting
        /// </summary>
        public const int ProtocolParameter = 0xa;

        /// <summary>
        /// Global label initialize setting
        /// </summary>
        public const int GlobalLabelInitValue = 0xb;

        /// <summary>
        /// Program Initialize Setting
        /// </summary>
        public const int ProgramFileInitValue = 0xc;

        /// <summary>
        /// Reconstruction Information
        /// </summary>
        public const int ReconstructionInfo = 0xd;

        /// <summary>
        /// Profile setting (Expand)
        /// </summary>
        public const int ExpandProfile = 0xe;

        /// <summary>
        /// Profile setting (not Expand)
        /// </summary>
        public const int NotExpandProfile = 0xf;
    }

    #region CellStyleDef

    /// <summary>
    /// class that defines how to show the cell(background color, font color)
    /// </summary>
    public class CellStyleDef
    {

        /// <summary>
        /// Font color
        /// </summary>
        private Color foreColor;

        /// <summary>
        /// background color 
        /// </summary>
        private Color backColor;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="frColor">font color</param>
        /// <param name="bkColor">background color</param>
        public CellStyleDef(Color frColor, Color bkColor)
        {
            this.foreColor = frColor;
            this.backColor = bkColor;
        }

        /// <summary>
        /// font color
        /// </summary>
        public Color ForeColor
        {
            get { return this.foreColor; }
        }

        /// <summary>
        /// background color
        /// </summary>
        public Color BackColor
        {
            get { return this.backColor; }
        }
     }
    #endregion

    #region CellColor

    /// <summary>
    /// Flexgrid cell color definition class
    /// </summary>
    public class BootFileColor
    {
        /// <summary>
        /// Flexgrid cell background color(cell not to be input)
        /// </summary>
        public static readonly Color BackColor_ReadOnly = Color.LightGray;
    }
    #endregion



    /// <summary>
    /// Class to manage the boot File settings
    /// </summary>
    public class BootFileSettingController
    {
        /// <summary>
        /// Instance of the event transfer
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// Element ID
        /// </summary>
        private ulong m_llElementID;

        /// <summary>
        /// Child element name
        /// </summary>
        private string m_szChildElementName;

        /// <summary>
        /// Checker Accessor
        /// </summary>
        private CheckerAccessor m_CheckerAccessor;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="EventTransferInstance">Instance of the event transfer</param>
        public BootFileSettingController(EventTransfer EventTransferInstance)
        {
            this.m_EventTransferInstance = EventTransferInstance;
            this.m_llElementID           = 0;
            this.m_szChildElementName    = string.Empty;
            this.m_CheckerAccessor       = new CheckerAccessor();
            // ItemInfo is created here, so it is not null after construction unless a caller
            // replaces it.
            this.ItemInfo                = new BootFileSettingItemInfo();
        }

        /// <summary>
        /// List information of the boot File settings
        /// </summary>
        public BootFileSettingItemInfo ItemInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Error number(Lower 16 bit)
        /// </summary>
        public ushort ErrorCounter
        {
            get;
            set;
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="llElementID">Element ID</param>
        /// <param name="szChildElementName">Child element name</param>
        /// <returns>true:Success to initialize, false:Failed to initialize</returns>
        public bool Initialize(ulong llElementID, string szChildElementName)
        {
            // The IDs are stored before connecting, so they stay set even when the connection
            // fails.
            this.m_llElementID        = llElementID;
            this.m_szChildElementName = szChildElementName;

            if (this.m_CheckerAccessor.ConnectChecker() == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// make node List
        /// </summary>
        /// <returns>true:successfully set, false:failed to set</returns>
        public bool BuildItemInfoArray()
        {
            ST_PARAM_WNDINFO_BOOTFILE_ITEM stWndInfo;
            List<HardwareInfo.Managed.ParameterData.ST_PARAM_PROTOCOL_UNIT> stProtocolUnitList;
            // On failure the item info is left as it was.
            if (GetSetting(out stWndInfo, out stProtocolUnitList) == false)
            {
                return false;
            }

            // The window structure must be set before InitializeItemInfo builds the list from it.
            this.ItemInfo.SetWndStructInfo(stWndInfo, stProtocolUnitList);

            // Create parameter setting list
            return (this.ItemInfo.InitializeItemInfo(this.m_llElementID, this.m_szChildElementName));
        }

        /// <summary>
        /// Get setting from HW info
        /// </summary>
        /// <param name="stWndInfo">Boot file item</param>
        /// <param name="stProtocolUnitList">Protocol unit item list</param>
        /// <returns>true:Success, false:Failed</returns>
        private bool GetSetting(out ST_PARAM_WNDINFO_BOOTFILE_ITEM stWndInfo, out List<HardwareInfo.Managed.ParameterData.ST_PARAM_PROTOCOL_UNIT> stProtocolUnitList)
        {
            bool bResult = true;
            // Both outputs are assigned before any early return. A failed connection therefore
            // yields an empty structure, an empty list and false.
            stWndInfo            = new ST_PARAM_WNDINFO_BOOTFILE_ITEM();
            stProtocolUnitList   = new List<HardwareInfo.Managed.ParameterData.ST_PARAM_PROTOCOL_UNIT>();

            ParameterDataAccessor hwInfoAccessor = new ParameterDataAccessor();
            if(hwInfoAccessor.ConnectParameterData(this.m_llElementID) == false)
            {
                bResult = false;
            }

            if(bResult)
            {
                // Once the connection succeeds, a failure in either read returns false at once.
                // The outputs may then hold whatever that read left.
                if(hwInfoAccessor.GetWndInfo_BootFileSetting(out stWndInfo) == false)
                {
                    return false;
                }
                if(hwInfoAccessor.GetProtocolUnit(out stProtocolUnitList) == false)
                {
                    return false;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Restore Default Value 
        /// </summary>
        /// <param name="operation">Operation data</param>
        public void RestoreDefaultValue(ref OperationData operation)
        {
            // Rows are passed to the item info as 1 to BootFileSettingMaxNum, while columns run 0
            // to 2. With a max of 0, nothing is restored.
            for(int i = 0; i < this.ItemInfo.BootFileSettingMaxNum; i++)
            {
                for(int j = 0; j < 3; j++)
                {
                    this.ItemInfo.RestoreDefaultValue(i + 1, j);
                }
            }
        }

        /// <summary>
        /// Apply edit value
        /// </summary>
        /// <returns>true:Success to get, false:Failed to get</returns>
        public bool ApplyEditValue()
        {
            return (this.ItemInfo.ApplyEditValue());
        }

        /// <summary>
        /// Confirmed default value
        /// </summary>
        /// <returns>true:Default value, false:Not Default value</returns>
        public bool IsDefaultValue()
        {
            // The fixed arguments are passed to the item info unchanged.
            return (this.ItemInfo.IsDefaultValue(-1, 1));
        }

        /// <summary>
        /// Confirmed a value is changed following old value
        /// </summary>
        /// <returns>true:Current value is changed,false:Not changed</returns>
        public bool IsModified()
        {
            return (this.ItemInfo.IsModified());
        }

        /// <summary>
        /// Check to change value
        /// </summary>
        /// <param name="Checker">Checker</param>
        /// <param name="IsSimpleCheck">true:Simple check, false:Not Simple check</param>
        /// <param name="IsMultiCheck">true:Multiple check, false:Not Multiple check</param>
        /// <returns>true:Success check, false:Failed check</returns>
        public bool CheckEditValue(CheckerAccessor Checker, bool IsSimpleCheck = true, bool IsMultiCheck = true)
        {
            if(IsSimpleCheck)
            {
                // The simple check runs first, and a failure returns at once without running the
                // multiple check.
                if(Checker.CheckSimpleParameter(this.ItemInfo.NodeID, this.m_llElementID, this.m_szChildElementName) == false)
                {
                    return false;
                }
            }

            if(IsMultiCheck)
            {
                if(Checker.CheckMultipleParameter(this.ItemInfo.NodeID, this.m_llElementID, this.m_szChildElementName) == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// It confirms parameter setting and also registers the content
        /// </summary>
        /// <returns>true:Success to registration after check, false:Failed</returns>
        public bool CheckAndRegistEditValue()
        {
            // Results from an earlier check are cleared first, so the error marks and the message
            // come only from this run.
            this.m_CheckerAccessor.ClearResults();

            // Element rebuild start
            if(EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_POINT, this.m_llElementID, this.m_szChildElementName, false) == false)
            {
                return false;
            }

            // Register edittingvalue
            if(this.ItemInfo.RegistEditValue() == false)
            {
                // A failed register rolls the open rebuild back, so no rebuild is left pending
                // when this returns false. No error marks are refreshed on this path.
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_RESTORE, this.m_llElementID, this.m_szChildElementName, false);
                return false;
            }

            // The check runs against the values just registered inside the rebuild, so the order
            // START, register, check must be kept.
            bool isCheckOk = this.CheckEditValue(this.m_CheckerAccessor);
            if (isCheckOk)
            {
                // Element rebuild end
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, this.m_llElementID, this.m_szChildElementName, false);
            }
            else
            {
                // Element rebuild rollback
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_RESTORE, this.m_llElementID, this.m_szChildElementName, false);
            }

            // This runs after both commit and rollback, so the marks are also refreshed when the
            // check passes. The true argument makes an error move the editor to the first failing
            // item.
            ChangeErrorItems(true);

            return isCheckOk;
        }

        /// <summary>
        /// Check boot file setting
        /// </summary>
        /// <param name="bootFileList">Boot file setting</param>
        /// <returns>true:Success check, false:Failed check</returns>
        public bool CheckBootFileSetting(List<ST_PARAM_BOOTFILE_SETTING> bootFileList)
        {
            // Both the checker results and the item error marks are cleared first, so marks from
            // an earlier run do not survive when this run finds no error.
            this.m_CheckerAccessor.ClearResults();
            this.ItemInfo.ItemErrorInfoClear();

            // Element rebuild start
            if(EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_POINT, this.m_llElementID, this.m_szChildElementName, false) == false)
            {
                return false;
            }

            // Register edittingvalue
            if(this.ItemInfo.RegistEditValue(bootFileList) == false)
            {
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_RESTORE, this.m_llElementID, this.m_szChildElementName, false);
                return false;
            }

            // Only the simple check runs here, and the multiple check is skipped.
            bool isCheckOk = this.CheckEditValue(this.m_CheckerAccessor, true, false);
            if(isCheckOk)
            {
                // Parameter setting
                this.ItemInfo.SetBootFileList(bootFileList);

                // When value is changed, refresh
                if(this.IsModified())
                {
                    // Modified is fired only when the values differ from the old ones, so an
                    // unchanged list raises no event.
                    this.m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.UpdateData, EventParam.None);
                }
            }

            // Element rebuild rollback
            EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_RESTORE, this.m_llElementID, this.m_szChildElementName, false);

            // With false, an error shows the message but fires no ErrorOccurred event.
            ChangeErrorItems(false);

            return isCheckOk;
        }

        /// <summary>
        /// Register editingValue of a child item（Use in DialogPrint</summary>
        /// <returns>true:Success to regist, false:Failed to regist</returns>
        public bool RegistNodeEdittingValue()
        {
            return (this.ItemInfo.RegistEditValue());
        }

       /// <summary>
        /// Show errors of the boot File settings
        /// </summary>
        /// <returns>lower 16 bit of show errors</returns>
        public ushort CheckDataStatus()
        {
            return this.ItemInfo.CheckDataStatus();
        }

        /// <summary>
        /// Confirmed to include NodeID that speciied in item
        /// </summary>
        /// <param name="dwNodeID">NodeID that request confirm to include</param>
        /// <returns>true:Include, false:Not include</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // The settings cover one node, so this is a plain equality test on that node ID.
            return ((dwNodeID == this.ItemInfo.NodeID));
        }

        /// <summary>
        /// Change Error Items
        /// </summary>
        /// <param name="IsEventSet">true:Set event for editor, false:Not Set event</param>
        private void ChangeErrorItems(bool IsEventSet = true)
        {
            List<ST_PARAM_CHECKRESULT> checkResultList = new List<ST_PARAM_CHECKRESULT>();
            this.m_CheckerAccessor.GetErrorInfoList(ref checkResultList);

            // Make list structure according to the dwNodeID and dwSubCheckerNo structure
            ChangeErrorStatus(checkResultList);

            // If error occurs, pop up error message and scroll screen
            if(this.m_CheckerAccessor.IsError())
            {
                if(IsEventSet)
                {
                    ParamEventArgs args = new ParamEventArgs();
                    // The first entry in the checker's list is reported, and it may belong to
                    // another node. dwParam1 carries its node and dwParam2 its sub info.
                    args.dwParam1 = checkResultList[0].dwChkNodeID;
                    args.dwParam2 = checkResultList[0].dwSubInfo;
                    args.bParam1  = true; // call SetErrorInfo when node moves
                    this.m_EventTransferInstance.FireEvent(this.m_llElementID, EventType.ErrorOccurred, args);
                }
                // Pop up error message
                this.m_CheckerAccessor.ShowErrorMessage();
            }
        }

        /// <summary>
        /// Change error of the boot File settings
        /// </summary>
        /// <param name="checkResultList">List structure according to the dwNodeID and dwSubCheckerNo structure</param>
        public void ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> checkResultList)
        {
            // Results for this node are grouped by dwSubInfo, each key holding its dwSubInfo2
            // values in list order. For example, (N,2,5), (N,2,7) and (N,4,1) give {2:[5,7],
            // 4:[1]}. Duplicate pairs are kept as repeated entries.
            Dictionary<uint, List<uint>> checkResultDic = new Dictionary<uint, List<uint>>();

            foreach(ST_PARAM_CHECKRESULT stCheckResult in checkResultList)
            {
                // Entries for any other node are ignored.
                if(stCheckResult.dwChkNodeID == this.ItemInfo.NodeID)
                {
                    if(!checkResultDic.ContainsKey(stCheckResult.dwSubInfo))
                    {
                        checkResultDic.Add(stCheckResult.dwSubInfo, new List<uint>());
                    }

                    checkResultDic[stCheckResult.dwSubInfo].Add(stCheckResult.dwSubInfo2);
                }
            }

            // The index is -1 exactly when no entry matches this node. In that case the dictionary
            // is empty and SetError gets false.
            int index = checkResultList.FindIndex(delegate(ST_PARAM_CHECKRESULT stCheckResult)
                                                         {
                                                             return stCheckResult.dwChkNodeID == this.ItemInfo.NodeID;
                                                         });

            //  Set error in item
            this.ItemInfo.SetError(index != -1, checkResultDic);
        }
    }

    /// <summary>
    /// Control of the boot File settings for print
    /// </summary>
    public class BootFileSettingControlPrint : BootFileSettingControl
    {
        /// <summary>
        /// Boot File settings dialog for print
        /// </summary>
        protected BootFileSettingDialogPrint m_bootFileSettingDialog;

        /// <summary>
        /// Constructore
        /// </summary>
        /// <param name="EventTransferInstance">Instance of the event transfer</param>
        public BootFileSettingControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// Release used resources
        /// </summary>
        /// <param name="disposing">true:Full release, false:Not full release</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                // The field is cleared after disposal, so a second Dispose call does not dispose
                // the dialog again.
                if(this.m_bootFileSettingDialog != null)
                {
                    this.m_bootFileSettingDialog.Dispose();
                    this.m_bootFileSettingDialog = null;
                }
            }
            // The base class is disposed last, after the dialog it owns.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Create sub editor
        /// </summary>
        /// <param name="stDispPatternInfo">Information of print</param>
        /// <param name="ParentControl">Instance of the parent control</param>
        /// <returns>Print document of the boot File settings</returns>
        public override System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, System.Windows.Forms.Control ParentControl)
        {
            // The dialog is kept in a field so that Dispose can release it. Each call replaces the
            // reference with a new dialog.
            this.m_bootFileSettingDialog = new BootFileSettingDialogPrint(this.ItemController);
            return (this.m_bootFileSettingDialog.GetPrintDocument(ref stDispPatternInfo));
        }
   }
}
