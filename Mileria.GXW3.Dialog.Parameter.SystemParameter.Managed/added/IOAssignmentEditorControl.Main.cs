using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// The members of the I/O assignment editor that its callers (the system parameter form, the
    /// item controller, the checker and the slot movers) use and the first commit does not hold:
    /// construction, loading from the ParameterIoAssignment element in the manner of the sibling
    /// MultiCpuEditor and SynchroEditor, the OK/cancel steps and the accessors of its state.
    /// </summary>
    public partial class IOAssignmentEditorControl
    {
        /// <summary>未設定を表す値 (slot XY number, I/O count and slot number not set)</summary>
        public const uint SETTING_NONE = RedundantGroupInfo.InvalidXYNo;

        public IOAssignmentEditorControl(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            InitializeComponent();
            this.OKButton.Visible = false;

            m_SlotData = new IOAssignmentSlotData();
            m_BaseData = new IOAssignmentBaseData(m_SlotData);
            m_BaseDataBefore = new IOAssignmentBaseData(m_SlotData);
            m_RedundantGroupData = new IOAssignmentRedundantGroupData();
            m_ViewSettingDlg = new IOAssignmentViewSettingDialog();
            // The view setting dialog reports its base mode to this editor from the first display on.
            m_ViewSettingDlg.Initialize(this);
            m_ItemController = new IOAssignmentItemController();
            m_SystemParameterDialogImpl = new SystemParameterDialogImpl();
            m_gridCtrl = new IOSlotGridController(this);
        }

        /// <summary>
        /// Loads the I/O assignment of the system parameter element: its ParameterIoAssignment
        /// child holds the parameter data.
        /// </summary>
        public override bool Initialize(ulong llDataElementID)
        {
            EntityProvider provider = new EntityProvider();
            IElement element = provider.FindElement(llDataElementID);
            if (element == null)
            {
                return false;
            }
            element = element.FindChild("ParameterIoAssignment");
            if (element == null)
            {
                return false;
            }
            m_llDataElementID = element.Id;
            m_EmptySlotNum = new IOAssignmentEmptySlotNumData(m_llDataElementID);

            IElement ownCpu = provider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterOwnCpuInfo, "Project");
            if (ownCpu == null || !EntityAccessor.GetUnitName(ownCpu.Id, out m_szOpenCpuName))
            {
                m_szOpenCpuName = string.Empty;
            }

            if (!m_ItemController.Initialize(llDataElementID, m_llDataElementID, this, ref m_BaseData, ref m_SlotData, ref m_EmptySlotNum, ref m_RedundantGroupData, m_stProfileList))
            {
                return false;
            }
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwInfo;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out hwInfo);
            m_iSIPattern = hwInfo.GetSupportInfo((uint)BasicSupportInfoKind.BSI_ApplicationInfo, (uint)ApplicationSupportInfoKind.ASI_SI);
            if (!m_ItemController.LoadIOAssignmentData())
            {
                return false;
            }

            //グループ情報の作成
            if (!this.CreateGroupInfo(m_llDataElementID))
            {
                return false;
            }
            //各コントロールの作成
            if (!this.DisplayParameterGroup())
            {
                return false;
            }
            if (!this.PreparePartsEditors(m_llDataElementID))
            {
                return false;
            }
            if (0 < this.m_stGroupArray.Count)
            {
                this.m_stActiveGroup = this.m_stGroupArray[0];
            }
            else
            {
                return false;
            }
            if (!this.DisplayParameterData(this.m_stActiveGroup.wGroupID))
            {
                return false;
            }
            this.CustomizeParamTreeView();
            this.UpdateParameterTreeStatus();
            return true;
        }

        /// <summary>
        /// Applies the edit: the shown group is checked, then the assignment is written and the
        /// intelligent units follow it.
        /// </summary>
        public new bool OnOKButton()
        {
            uint dwResult = 0;
            if (!CheckDisplayParameterData(ref dwResult))
            {
                return false;
            }
            bool bRet = (1 == m_iSIPattern) ? m_ItemController.RegistIOAssignmentData_Fxv() : m_ItemController.RegistIOAssignmentData();
            if (!bRet)
            {
                return false;
            }
            if ((int)Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.COMMON_OK != m_ItemController.UpdateIntelliUnitData(true, false, ParameterElements, new SortedDictionary<int, ulong>()))
            {
                return false;
            }
            if (!m_ItemController.RegistIOAssignmentData_AfterUpdateUnitData())
            {
                return false;
            }
            m_bUpdateData = false;
            return base.OnOKButton();
        }

        /// <summary>
        /// Goes back to the state before the edit: the checked-out element is reverted and the
        /// intelligent units are brought back in line with it.
        /// </summary>
        public void OnCancelButton(ref MultiCpuEditor multiCpuEditor, ref SynchroEditor synchroEditor)
        {
            m_ItemController.IOAssignmentCheckOutCancel();
            m_ItemController.UpdateIntelliUnitData(false, true, ParameterElements, new SortedDictionary<int, ulong>());
            m_bUpdateData = false;
        }

        /// <summary>Shows the I/O assignment as its first group (used before a diversion rebuilds the editors).</summary>
        public void ForceDefault()
        {
            if (0 < this.m_stGroupArray.Count)
            {
                this.m_stActiveGroup = this.m_stGroupArray[0];
                this.DisplayParameterData(this.m_stActiveGroup.wGroupID);
            }
        }

        /// <summary>表示中グループの入力チェック</summary>
        public bool CheckDisplayParameterData(ref uint dwResult)
        {
            return CheckDisplayParameterDataEx(m_wDispGroupID, ref dwResult, true);
        }

        public void SetSynchroSetting(bool bSynchroSetting)
        {
            m_bSynchroSetting = bSynchroSetting;
        }

        public void SetMultiCpuEditor(ref MultiCpuEditor multiCpuEditor)
        {
            m_lpMultiCpuEditor = multiCpuEditor;
        }

        /// <summary>システムコンフィグ (the selection of the system configuration combo)</summary>
        public void SetSystemConfig(int nSystemConfigType)
        {
            m_SystemConfigIndex = nSystemConfigType;
            m_CreateSystemConfigIndex = nSystemConfigType;
            if (0 <= nSystemConfigType && nSystemConfigType < m_comboSystemConfig.Items.Count)
            {
                m_comboSystemConfig.SelectedIndex = nSystemConfigType;
            }
        }

        public int GetSystemConfig()
        {
            return m_SystemConfigIndex;
        }

        public ushort GetDispGroupID()
        {
            return m_wDispGroupID;
        }

        public string GetOpenCpuName()
        {
            return m_szOpenCpuName;
        }

        public string GetOpenCPUNameWithExecMode()
        {
            return m_szOpenCpuName;
        }

        public SortedDictionary<int, SortedDictionary<ulong, ST_PARAM_SLOTINFO>> ParameterElements { get; set; }

        public List<ST_PARAM_PROFILE_UNIT_INFO> ProfileList
        {
            get { return m_stProfileList; }
        }

        internal IOAssignmentItemController ItemController
        {
            get { return m_ItemController; }
        }

        public C1FlexGridEx Grid
        {
            get { return ParameterGrid; }
        }

        /// <summary>印刷するグリッド (the print variant prints the editor's own grid)</summary>
        protected C1FlexGridEx ParameterGridPrint
        {
            get { return ParameterGrid; }
        }

        public IOAssignmentSlotData SlotData
        {
            get { return m_SlotData; }
        }

        public bool UpDownPushed
        {
            get { return m_bUpDownPushed; }
            set { m_bUpDownPushed = value; }
        }
    }
}
