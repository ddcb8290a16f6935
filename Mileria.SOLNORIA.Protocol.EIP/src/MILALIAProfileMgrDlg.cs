/*
 * Builds the profile management dialog for EtherNet/IP unit catalog profiles. It wraps each
 * catalog entry in a binding row, shows the rows in the base class grid, and narrows them first by
 * the unit-type radio buttons and then by the text filter in the base drop-down.
 * RedioBtmFilteredBindingList is the shared step: it prunes deleted rows from baseProfileList
 * before picking a subset, so both the radio handler and the text filter see the pruned list.
 * Checking a pre-install row is guarded. Related catalog revisions, which match on vendor, product
 * type and product code but differ in major revision, decide whether the user is warned, asked to
 * confirm, or allowed to proceed.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Utility;

using Mileria.SOLNORIA.Protocol.EIP.Properties;

#endregion

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// This is the dialog of profile management  
    /// </summary>
    public partial class MILALIAProfileMgrDlg : SOLNORIAProfileMgrDlg
    {
        #region Defines

        /// <summary>
        /// Indicator of DataGridView column index.
        /// </summary>
        private enum IndexCol
        {
            /// <summary>
            /// Check Checkbox Column index
            /// </summary>
            Check = 0,
            /// <summary>
            /// Vender Namw Column index
            /// </summary>
            VenderName,
            /// <summary>
            /// ProdTypeName Column index
            /// </summary>
            ProdTypeName,
            /// <summary>
            /// Unit Name Column index
            /// </summary>
            UnitName,
            /// <summary>
            /// Revison Column index
            /// </summary>
            Revison,
            /// <summary>
            /// DelStatus Column index
            /// </summary>
            DelStatus
        }

        #endregion

        #region Private

        /// <summary>
        /// The group box and radio buttons are created in InitializeComponent. Their Name strings
        /// are significant because RedioBtmFilteredBindingList picks the subset by looking for
        /// "All", "Eip", "Module" or "Chassis" inside the checked button's Name.
        /// </summary>
        private System.Windows.Forms.GroupBox m_grBoxDisplayDevice;
        private System.Windows.Forms.FlowLayoutPanel m_flowLPanelDisplayDevice;
        private System.Windows.Forms.RadioButton m_rdoAllBtn;
        private System.Windows.Forms.RadioButton m_rdoEipBtn;
        private System.Windows.Forms.RadioButton m_rdoModuleBtn;
        private System.Windows.Forms.RadioButton m_rdoChassisBtn;
        /// <summary>
        /// The grid columns are not built by the designer. SetDataGridViewColumn creates them at
        /// load, and the order it adds them in must match the IndexCol values.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colVenderName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colProdTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colRevison;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colDelStatus;

        #endregion

        #region Properties

        /// <summary>
        /// CoreCtrl
        /// </summary>
        private MILALIACoreCtrl CoreCtrl
        {
            get
            {
                // Returns null if the base holds a core control of another type. Callers such as
                // the message boxes pass it on without checking.
                return this.baseCoreCtrl as MILALIACoreCtrl;
            }
        }

        /// <summary>
        /// UnitCatalogDataCtrl
        /// </summary>
        private MILALIAUnitCatalogDataCtrl UnitCatalogDataCtrl
        {
            get
            {
                // Returns null if the base catalog control is not the EtherNet/IP type.
                // InitializeForProtocol would then throw and report SYSTEM_ERROR.
                return this.baseUnitCatalogDataCtrl as MILALIAUnitCatalogDataCtrl;
            }
        }

        /// <summary>
        /// Which is choused by the radio button
        /// </summary>
        private RadioButton rdoSelect
        {
            get
            {
                // Buttons are tested in a fixed order, and the first checked one wins.
                if (m_rdoAllBtn.Checked)
                {
                    return m_rdoAllBtn;
                }
                else if (m_rdoEipBtn.Checked)
                {
                    return m_rdoEipBtn;
                }
                else if (m_rdoModuleBtn.Checked)
                {
                    return m_rdoModuleBtn;
                }
                else if (m_rdoChassisBtn.Checked)
                {
                    return m_rdoChassisBtn;
                }

                // Falls back to "All" when no button is checked, for example before the load
                // handler has checked m_rdoAllBtn. Filtering then still has a defined scope.
                return m_rdoAllBtn;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor of SOLNORIAProfileMgrDlg for designer.
        /// </summary>
        protected MILALIAProfileMgrDlg()
            : base()
        {
            // Builds the radio buttons before the form style is set. This overload exists for
            // designer use and passes no controllers to the base.
            this.InitializeComponent();
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Constructor with arguments.
        /// </summary>
        /// <param name="cCoreCtrl"></param>
        /// <param name="cUnitCatalogDataCtrl"></param>
        public MILALIAProfileMgrDlg(MILALIACoreCtrl cCoreCtrl, MILALIAUnitCatalogDataCtrl cUnitCatalogDataCtrl)
            : base(cCoreCtrl, cUnitCatalogDataCtrl)
        {
            // The controls must exist before the load handler runs, because that handler writes
            // their texts and checks m_rdoAllBtn.
            this.InitializeComponent();

            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.StartPosition = FormStartPosition.CenterParent;
        }

        #endregion

        #region Protected Method

        /// <summary>
        /// Called by OnLoad method for each protocol.
        /// </summary>
        /// <returns></returns>
        protected override uint InitializeForProtocol()
        {
            try
            {
                // Adds one binding row per catalog entry to the shared baseProfileList, which the
                // grid is later bound to in the load handler.
                foreach (MILALIAUnitCatalogData eipUnitCatalogData in this.UnitCatalogDataCtrl.GetALLUnitCatalogData())
                {
                    base.baseProfileList.Add(new MILALIAProfileMgrBindingData(eipUnitCatalogData, this.CoreCtrl));
                }
            }
            catch
            {
                // Any failure reports SYSTEM_ERROR. Rows added before the failure stay in
                // baseProfileList.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Called by OnUnLoad method for each protocol.
        /// </summary>
        protected override void TerminateForProtocol()
        {
            // Detaches the grid before the list is emptied, so the grid is no longer bound when
            // the rows disappear.
            if (baseDataGridView.DataSource != null)
            {
                baseDataGridView.DataSource = null;
            }

            base.baseProfileList.Clear();
        }

        /// <summary>
        /// Called via CreateFilter and FilterPPLEN methods for each protocol.
        /// </summary>
        /// <param name="szFilterStr"></param>
        /// <returns></returns>
        protected override SOLNORIABindingList<SOLNORIAProfileMgrBindingData> GetFilterProfileListProtocol(string szFilterStr)
        {
            // Stays null only if no branch assigns it. Every path below assigns a list or returns
            // early.
            SOLNORIABindingList<SOLNORIAProfileMgrBindingData> FilterData = null;

            // The text filter works on top of the current radio selection. This call also removes
            // deleted rows from baseProfileList as a side effect.
            SOLNORIABindingList<SOLNORIAProfileMgrBindingData> targetData = this.RedioBtmFilteredBindingList(this.rdoSelect);

            if (targetData == null)
            {
                // A null result means the radio filter threw or matched no button name. An empty
                // list is shown instead of null.
                return new SOLNORIABindingList<SOLNORIAProfileMgrBindingData>();
            }

            try
            {
                // Compares the drop-down key, not its position, and matches by case-insensitive
                // substring. For example, "eth" matches a vendor column containing "EtherNet". An
                // empty filter string matches every row, because IndexOf returns 0 for it.
                if (MILALIAProfileMgrDropDownData.CmbIndex.Vender == (MILALIAProfileMgrDropDownData.CmbIndex)base.baseDropDownListCmb.KeySelected)
                {
                    FilterData = new SOLNORIABindingList<SOLNORIAProfileMgrBindingData>(
                                    targetData.Where(p => this.CastEIP(p).ColVenderName.IndexOf(szFilterStr, StringComparison.OrdinalIgnoreCase) >= 0).ToList());
                }
                else if (MILALIAProfileMgrDropDownData.CmbIndex.ProductTypeName == (MILALIAProfileMgrDropDownData.CmbIndex)base.baseDropDownListCmb.KeySelected)
                {
                    FilterData = new SOLNORIABindingList<SOLNORIAProfileMgrBindingData>(
                                    targetData.Where(p => this.CastEIP(p).ColProdTypeName.IndexOf(szFilterStr, StringComparison.OrdinalIgnoreCase) >= 0).ToList());
                }
                else if (MILALIAProfileMgrDropDownData.CmbIndex.UnitName == (MILALIAProfileMgrDropDownData.CmbIndex)base.baseDropDownListCmb.KeySelected)
                {
                    FilterData = new SOLNORIABindingList<SOLNORIAProfileMgrBindingData>(
                                    targetData.Where(p => this.CastEIP(p).ColUnitName.IndexOf(szFilterStr, StringComparison.OrdinalIgnoreCase) >= 0).ToList());
                }
                else
                {
                    // The "All" case is checked by position rather than key. This works because
                    // CMB_FILTER_DATA puts All first with key 0, so index 0 and key 0 coincide. A
                    // row passes if any of its three name columns contains the text.
                    if (base.baseDropDownListCmb.SelectedIndex == (int)MILALIAProfileMgrDropDownData.CmbIndex.All)
                    {
                        FilterData = new SOLNORIABindingList<SOLNORIAProfileMgrBindingData>(
                                        targetData.Where(p => this.CastEIP(p).ColVenderName.IndexOf(szFilterStr, StringComparison.OrdinalIgnoreCase) >= 0 ||
                                                              this.CastEIP(p).ColProdTypeName.IndexOf(szFilterStr, StringComparison.OrdinalIgnoreCase) >= 0 ||
                                                              this.CastEIP(p).ColUnitName.IndexOf(szFilterStr, StringComparison.OrdinalIgnoreCase) >= 0)
                                                   .ToList());
                    }
                    else
                    {
                        // An unknown key that is not at index 0 yields an empty list, not the
                        // unfiltered one.
                        return new SOLNORIABindingList<SOLNORIAProfileMgrBindingData>();
                    }
                }
            }
            catch
            {
                // Any exception while filtering yields an empty list and does not reach the
                // caller.
                FilterData = new SOLNORIABindingList<SOLNORIAProfileMgrBindingData>();
            }

            return FilterData;
        }

        /// <summary>
        /// Called by UpCount and DownCount when column is clicked Check for each protocol.
        /// </summary>
        /// <param name="cBindingData"></param>
        /// <returns></returns>
        protected override bool IsSelectAllSupportProtocol(SOLNORIAProfileMgrBindingData cBindingData)
        {
            // Rows that are not EtherNet/IP binding rows never count toward select-all.
            bool bRet = false;
            MILALIAProfileMgrBindingData eipBindingData = cBindingData as MILALIAProfileMgrBindingData;
            if (eipBindingData != null)
            {
                bRet = eipBindingData.IsSelectAllCheck();
            }
            return bRet;
        }

        /// <summary>
        /// Called by CellMouseClick, CellValueChanging and SelectAll for running of default action
        /// for each protocol.
        /// </summary>
        /// <param name="iColIndex"></param>
        /// <returns></returns>
        protected override bool IsCheckColumnProtocol(int iColIndex)
        {
            // Only column 0, the check-box column added first by SetDataGridViewColumn, gets the
            // base class's default check handling.
            if (iColIndex == (int)IndexCol.Check)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Called by DeleteData method for each protocol.
        /// </summary>
        /// <param name="cBindingData"></param>
        /// <returns></returns>
        protected override bool IsDeletedProtocol(SOLNORIAProfileMgrBindingData cBindingData)
        {
            // Rows of another type are never reported as deleted.
            MILALIAProfileMgrBindingData eipBindingData = cBindingData as MILALIAProfileMgrBindingData;

            if (eipBindingData == null)
            {
                return false;
            }

            // Before the deleted flag is read, a pre-install row whose related revisions are all
            // checked (or not deletable) and unused has its status text set to the "pre-install,
            // not deleted" value.
            if (eipBindingData.IsPreInstall() && this.IsPreInstallALLDataChack(eipBindingData))
            {
                eipBindingData.ColDelStatus = MILALIAProfileMgrBindingData.STR_DELSTATUS_PreInstall_NotDelete;
            }

            return eipBindingData.IsDeleted();
        }

        /// <summary>
        /// Called by ToggleSelectedState method for each protocol.
        /// </summary>
        /// <param name="cBindingData"></param>
        protected override void ToggleCheckProtocol(SOLNORIAProfileMgrBindingData cBindingData)
        {
            // Only deletable rows can toggle. Unchecking never prompts; the guards below apply
            // only when a pre-install row is about to be checked.
            MILALIAProfileMgrBindingData eipBindingData = cBindingData as MILALIAProfileMgrBindingData;
            if (eipBindingData != null && eipBindingData.IsDeletable())
            {
                if (eipBindingData.IsPreInstall() && !eipBindingData.ColCheck)
                {
                    // Every related revision is already checked or not deletable, and none is
                    // used. The user gets an informational message and the row stays unchecked.
                    if (this.IsPreInstallALLDataChack(eipBindingData))
                    {
                        SOLNORIAMessageViewer.Show(this.CoreCtrl, this, SOLNORIAMessageID.MSGID_00140005);
                        return;
                    }
                    else if (DialogResult.No == SOLNORIAMessageViewer.Show(this.CoreCtrl, this, SOLNORIAMessageID.MSGID_00030006, eipBindingData.ColUnitName))
                    {
                        return;
                    }
                }

                eipBindingData.ColCheck = !eipBindingData.ColCheck;
            }
        }

        /// <summary>
        /// Called by CellToolTipTextNeeded method for each protocol.
        /// </summary>
        /// <param name="cBindingData"></param>
        /// <param name="iColIndex"></param>
        /// <returns></returns>
        protected override string GetToolTipTextProtocol(SOLNORIAProfileMgrBindingData cBindingData, int iColIndex)
        {
            // Only the three name columns get a tooltip. It is the name formatted with its numeric
            // code, for example the vendor name with VendCode for column 1. Every other column
            // gets an empty string.
            string szToolTipText = string.Empty;
            try
            {
                MILALIAProfileMgrBindingData eipBindingData = cBindingData as MILALIAProfileMgrBindingData;
                if (eipBindingData != null)
                {
                    // If the catalog data is not the EtherNet/IP type, this is null and the next
                    // access throws. The catch then returns an empty tooltip.
                    MILALIAUnitCatalogData eipUnitCatalogData = eipBindingData.GetCatalogData() as MILALIAUnitCatalogData;

                    if ((int)IndexCol.VenderName == iColIndex)
                    {
                        szToolTipText = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.PROFILE_MANAGEMENT_EIP_TOOLTIP_VENDER, eipUnitCatalogData.strVendName, eipUnitCatalogData.DeviceInfo.VendCode);
                    
                    }
                    else if ((int)IndexCol.ProdTypeName == iColIndex)
                    {
                        szToolTipText = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.PROFILE_MANAGEMENT_EIP_TOOLTIP_DEVTYPE, eipUnitCatalogData.strProdTypeName, eipUnitCatalogData.DeviceInfo.ProdType);
                    }
                    else if ((int)IndexCol.UnitName == iColIndex)
                    {
                        szToolTipText = string.Format(SOLNORIACultureInfo.CurrentCulture, Resources.PROFILE_MANAGEMENT_EIP_TOOLTIP_UNIT, eipUnitCatalogData.strUnitName, eipUnitCatalogData.DeviceInfo.ProdCode);
                    }
                }
            }
            catch
            {
                szToolTipText = string.Empty;
            }
            return szToolTipText;
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Called by form load event method.
        /// </summary>
        private void SetDataGridViewColumn()
        {
            try
            {
                // Columns are bound to binding-row properties by DataPropertyName, and their
                // headers come from the drop-down label strings. The revision column is created
                // before the unit name column but added after it, so only the AddRange order sets
                // the indices.
                this.m_colCheck = new DataGridViewCheckBoxColumn();
                this.m_colVenderName = new DataGridViewTextBoxColumn();
                this.m_colProdTypeName = new DataGridViewTextBoxColumn();
                this.m_colRevison = new DataGridViewTextBoxColumn();
                this.m_colUnitName = new DataGridViewTextBoxColumn();
                this.m_colDelStatus = new DataGridViewTextBoxColumn();

                this.m_colCheck.DataPropertyName = "ColCheck";
                this.m_colCheck.HeaderText = string.Empty;
                this.m_colCheck.Width = 30;
                // Every column is read-only. The check state changes only through
                // ToggleCheckProtocol, so the pre-install prompts cannot be bypassed by editing a
                // cell.
                this.m_colCheck.ReadOnly = true;

                this.m_colVenderName.DataPropertyName = "ColColumn1";
                this.m_colVenderName.HeaderText = MILALIAProfileMgrDropDownData.STR_VENDER;
                this.m_colVenderName.Width = 220;
                this.m_colVenderName.MinimumWidth = 2;
                this.m_colVenderName.ReadOnly = true;

                this.m_colProdTypeName.DataPropertyName = "ColColumn2";
                this.m_colProdTypeName.HeaderText = MILALIAProfileMgrDropDownData.STR_PRDTYPENAME;
                this.m_colProdTypeName.Width = 220;
                this.m_colProdTypeName.MinimumWidth = 2;
                this.m_colProdTypeName.ReadOnly = true;

                this.m_colUnitName.DataPropertyName = "ColColumn3";
                this.m_colUnitName.HeaderText = MILALIAProfileMgrDropDownData.STR_UNITNAME;
                this.m_colUnitName.Width = 220;
                this.m_colUnitName.MinimumWidth = 2;
                this.m_colUnitName.ReadOnly = true;

                this.m_colRevison.DataPropertyName = "ColColumn4";
                this.m_colRevison.HeaderText = MILALIAProfileMgrDropDownData.STR_REVISON;
                this.m_colRevison.Width = 80;
                this.m_colRevison.MinimumWidth = 2;
                this.m_colRevison.ReadOnly = true;

                this.m_colDelStatus.DataPropertyName = "ColDelStatus";
                this.m_colDelStatus.HeaderText = MILALIAProfileMgrDropDownData.STR_DELETESTATUS;
                this.m_colDelStatus.Width = 120;
                this.m_colDelStatus.MinimumWidth = 2;
                this.m_colDelStatus.ReadOnly = true;

                // This order defines the grid indices: Check 0, VenderName 1, ProdTypeName 2,
                // UnitName 3, Revison 4, DelStatus 5. IndexCol, IsCheckColumnProtocol and
                // GetToolTipTextProtocol rely on them.
                this.baseDataGridView.Columns.AddRange(new DataGridViewColumn[] {
                    this.m_colCheck
                    ,this.m_colVenderName
                    ,this.m_colProdTypeName
                    ,this.m_colUnitName
                    ,this.m_colRevison
                    ,this.m_colDelStatus});
            }
            catch
            {
                // Ignore
            }
        }

        /// <summary>
        /// Called by form load event method.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="sender"></param>
        private void MILALIAProfileMgrDlg_Load(object sender, EventArgs e)
        {
            // Texts are set at load from resources rather than in the designer.
            this.m_grBoxDisplayDevice.Text = Resources.PROFILE_MANAGEMENT_EIP_UNIT_GROUP;
            this.m_rdoAllBtn.Text = Resources.PROFILE_MANAGEMENT_EIP_ALL_UNITS;
            this.m_rdoEipBtn.Text = Resources.PROFILE_MANAGEMENT_EIP_ETHERNETIP_UNIT;
            this.m_rdoModuleBtn.Text = Resources.PROFILE_MANAGEMENT_EIP_MODULE_UNIT;
            this.m_rdoChassisBtn.Text = Resources.PROFILE_MANAGEMENT_EIP_CHASSIS_UNIT;

            // If the grid has no data source yet, the CheckedChanged raised here returns early.
            // The initial full list is then bound at the end of this method.
            this.m_rdoAllBtn.Checked = true;

            // Loads the four filter entries and selects "All". Index 0 is the All entry, which the
            // position check in GetFilterProfileListProtocol depends on.
            base.baseDropDownListCmb.SetData(MILALIAProfileMgrDropDownData.CMB_FILTER_DATA, null);
            base.baseDropDownListCmb.SelectedIndex = (int)MILALIAProfileMgrDropDownData.CmbIndex.All;

            // Columns are added before the data source is assigned.
            this.SetDataGridViewColumn();
            this.baseDataGridView.DataSource = base.baseProfileList;
        }

        /// <summary>
        /// Radiobutton changed event method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RedioBtm_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Ignores changes that occur before the grid is bound, such as the initial check in
            // the load handler.
            if (base.baseDataGridView.DataSource == null)
            {
                return;
            }

            RadioButton selectRedioBtm = (RadioButton)sender;

            // CheckedChanged fires both for the button losing its check and for the one gaining
            // it. Only the newly checked button triggers filtering, so the list is rebuilt once
            // per switch.
            if (!selectRedioBtm.Checked)
            {
                return;
            }

            // For "All", this binds baseProfileList itself. Otherwise it binds a new list that
            // holds only rows of the chosen unit type.
            this.baseDataGridView.DataSource = this.RedioBtmFilteredBindingList(selectRedioBtm);
        }

        /// <summary>
        /// Get the filtering of list.
        /// </summary>
        /// <param name="selectRadio"></param>
        /// <returns></returns>
        private SOLNORIABindingList<SOLNORIAProfileMgrBindingData> RedioBtmFilteredBindingList(RadioButton selectRadio)
        {
            // Stays null when the button's Name contains none of the four keywords.
            SOLNORIABindingList<SOLNORIAProfileMgrBindingData> retFilteredBindingList = null;

            try
            {
                // Walks backwards so that RemoveAt does not shift rows still to be visited. For
                // example, with three rows where rows 0 and 2 are deleted, index 2 is removed
                // first and index 0 is still valid afterwards.
                for (int cntIdx = (base.baseProfileList.Count) - 1; 0 <= cntIdx; cntIdx--)
                {
                    MILALIAProfileMgrBindingData eipBindingData = base.baseProfileList[cntIdx] as MILALIAProfileMgrBindingData;

                    if (eipBindingData != null && eipBindingData.IsDeleted())
                    {
                        base.baseProfileList.RemoveAt(cntIdx);
                    }
                }

                // Matches on a substring of the control Name. For example, "m_rdoAllBtn" contains
                // "All", so renaming a button changes which branch it selects.
                if (selectRadio.Name.Contains("All"))
                {
                    // Returns the shared list instance, not a copy, so the grid edits and the
                    // pruning above act on the same rows.
                    retFilteredBindingList = base.baseProfileList;
                }
                else if (selectRadio.Name.Contains("Eip"))
                {
                    retFilteredBindingList = new SOLNORIABindingList<SOLNORIAProfileMgrBindingData>(
                                                 base.baseProfileList.Where(p => this.CastEIP(p).GetUnitType() == MILALIAProfileMgrBindingData.UnitType.EtherNetIP)
                                                                     .ToList());
                }
                else if (selectRadio.Name.Contains("Module"))
                {
                    retFilteredBindingList = new SOLNORIABindingList<SOLNORIAProfileMgrBindingData>(
                                                 base.baseProfileList.Where(p => this.CastEIP(p).GetUnitType() == MILALIAProfileMgrBindingData.UnitType.Module)
                                                                     .ToList());
                }
                else if (selectRadio.Name.Contains("Chassis"))
                {
                    retFilteredBindingList = new SOLNORIABindingList<SOLNORIAProfileMgrBindingData>(
                                                 base.baseProfileList.Where(p => this.CastEIP(p).GetUnitType() == MILALIAProfileMgrBindingData.UnitType.Chassis)
                                                                     .ToList());
                }
            }
            catch
            {
                // Any failure, such as a row of another type reaching GetUnitType through a null
                // cast, returns null. GetFilterProfileListProtocol turns that into an empty list.
                retFilteredBindingList = null;
            }

            return retFilteredBindingList;
        }

        /// <summary>
        /// Change cBindingData to MILALIAProfileMgrBindingData.
        /// </summary>
        /// <param name="cBindingData"></param>
        /// <returns></returns>
        private MILALIAProfileMgrBindingData CastEIP(SOLNORIAProfileMgrBindingData cBindingData)
        {
            // Returns null for other binding-row types. The lambdas that call this dereference the
            // result, and their surrounding try blocks absorb the error.
            return cBindingData as MILALIAProfileMgrBindingData;
        }

        /// <summary>
        /// Are all related Pre-install data checked and unused ?
        /// </summary>
        /// <param name="cBindingData"></param>
        /// <returns></returns>
        private bool IsPreInstallALLDataChack(SOLNORIAProfileMgrBindingData cBindingData)
        {
            try
            {
                // Collects the other revisions of the same catalog entry. IsSameUnitCatalog
                // rejects an equal major revision, so the given row itself is never in this set.
                foreach (SOLNORIAProfileMgrBindingData data in base.baseProfileList.Where(p => this.IsSameUnitCatalog(this.CastEIP(p), this.CastEIP(cBindingData))).ToList())
                {
                    // One related row that is unchecked but still deletable, or any related row in
                    // use, makes the answer false. For example, with rev 1 given, rev 2 checked
                    // and unused, and rev 3 unchecked and deletable, the answer is false because
                    // of rev 3.
                    if ((!data.ColCheck && this.CastEIP(data).IsDeletable()) || this.CastEIP(data).IsUsed())
                    {
                        return false;
                    }
                }
            }
            catch
            {
                // Ignore
            }

            // Also true when no related revisions exist or when an exception cut the scan short. A
            // lone pre-install row is therefore treated as if all its related revisions were
            // checked.
            return true;
        }

        /// <summary>
        /// Is Source and Destination of UnitCatalog the same with a different MajorRev ?
        /// </summary>
        /// <param name="Src"></param>
        /// <param name="Dst"></param>
        /// <returns></returns>
        private bool IsSameUnitCatalog(MILALIAProfileMgrBindingData Src, MILALIAProfileMgrBindingData Dst)
        {
            // Returns true only when vendor code, product type and product code are all equal and
            // the major revisions differ.
            if ((Src == null) || (Dst == null))
            {
                return false;
            }

            DeviceInfo SrcDeviceInfo = Src.GetEipCatalogData().DeviceInfo;
            DeviceInfo DstDeviceInfo = Dst.GetEipCatalogData().DeviceInfo;

            if ((SrcDeviceInfo == null) || (DstDeviceInfo == null))
            {
                return false;
            }

            // Example: two rows with equal vendor, type and product codes, with MajRev 2 and
            // MajRev 3, give true. With MajRev 2 on both they give false. A different product code
            // gives false whatever the revisions are.
            if ((SrcDeviceInfo.VendCode == DstDeviceInfo.VendCode) &&
                (SrcDeviceInfo.ProdType == DstDeviceInfo.ProdType) &&
                (SrcDeviceInfo.ProdCode == DstDeviceInfo.ProdCode))
            {
                if (SrcDeviceInfo.MajRev == DstDeviceInfo.MajRev)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
