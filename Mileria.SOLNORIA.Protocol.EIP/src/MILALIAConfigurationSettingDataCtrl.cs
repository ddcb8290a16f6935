using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using Mileria.SOLNORIA.Common;
using System.Net;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    public class MILALIAConfigurationSettingDataCtrl : SOLNORIAConfigurationSettingDataCtrl
    {
        readonly int MAX_IPADDRESS_4OCTETS = 254;

        readonly int CONST_MAX_LOCALSTATION = 256;

        private List<MILALIALocalStationData> m_LocalStationDataList;

        private MILALIABindingList<IMNCEIPStationBindingAdapter> m_StationBindingAdapterList;

        private MILALIAConnectionListDataCtrl m_cConnectionListCtrl;

        public int MAX_LOCALSTATION
        {
            get
            {
                return CONST_MAX_LOCALSTATION;
            }
        }

        public MILALIAMasterStationData cMasterStationData { get; set; }

        public List<MILALIALocalStationData> cLocalStationDataList
        {
            get
            {
                return m_LocalStationDataList;
            }
        }

        public MILALIABindingList<IMNCEIPStationBindingAdapter> cStationBindingAdapterList
        {
            get
            {
                return m_StationBindingAdapterList;
            }
        }

        internal MILALIAConnectionListDataCtrl cConnectionListCtrl
        {
            get
            {
                return m_cConnectionListCtrl;
            }
        }

        public MILALIAConfigurationSettingDataCtrl()
        {
            m_LocalStationDataList = new List<MILALIALocalStationData>();

            m_StationBindingAdapterList = new MILALIABindingList<IMNCEIPStationBindingAdapter>();
        }

        public uint Initialize()
        {
            try
            {
                // Initialize the instance of Connection setting list control
                m_cConnectionListCtrl = new MILALIAConnectionListDataCtrl(this);
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        protected override void TerminateForProtocol()
        {
            m_cConnectionListCtrl = null;
        }

        /// <summary>
        /// The existence of catalog data is checked, and the error information is output to the output window.
        /// If the return value is true, the setting has to be stopped.
        /// </summary>
        /// <returns>true : output error information, false : catalog is existed.</returns>
        public bool IsNotExistCatalogData()
        {
            List<SOLNORIAOutputWindowData> outWndResultList;// It's not used.
            // A budget of one stops at the first missing profile, which is enough to decide
            // whether setting must stop.
            int iRegistCnt = 1;// It checks until there is an error.
            return this.GetNotExistCatalogDataList(ref iRegistCnt, out outWndResultList);
        }

        /// <summary>
        /// Get a list of information to be output to the output window about the catalog information that does not exist in the configuration.
        /// </summary>
        /// <param name="iRegistCnt">Registration checker for output window display</param>
        /// <param name="outWndResultList">Output window display list</param>
        /// <returns>Output display content existence (true: display required, false: display unnecessary)</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:パブリック メソッドの引数の検証", MessageId = "1")]
        public bool GetNotExistCatalogDataList(ref int iRegistCnt, out List<SOLNORIAOutputWindowData> outWndResultList)
        {
            bool bResult = false;
            outWndResultList = new List<SOLNORIAOutputWindowData>();

            // Check Configuration Menu.
            if (this.cMasterStationData != null && this.cMasterStationData.cUnitCatalogData == null)
            {
                outWndResultList.Add(this.ErrMsgNoProfileUnit(
                        Mileria.SOLNORIA.Protocol.EIP.ParamDefine.MILALIACurrentMasterUnit.UnitName,
                        Mileria.SOLNORIA.Protocol.EIP.ParamDefine.MILALIACurrentMasterUnit.VenderCode,
                        Mileria.SOLNORIA.Protocol.EIP.ParamDefine.MILALIACurrentMasterUnit.ProductType,
                        Mileria.SOLNORIA.Protocol.EIP.ParamDefine.MILALIACurrentMasterUnit.ProductCode,
                        cMasterStationData.ucSavedMajorRev));

                // iRegistCnt is a countdown shared by the checks: the master counts as one report,
                // and reaching zero stops the station scan.
                if (--iRegistCnt == 0)
                {
                    bResult = true;
                }
            }

            // Check Station Menu.
            if (bResult == false)
            {
                foreach (MILALIALocalStationData cLocalStationData in this.cLocalStationDataList)
                {
                    if (cLocalStationData.cUnitCatalogData == null)
                    {
                        outWndResultList.Add(this.ErrMsgNoProfileUnit(
                            cLocalStationData.strUnitNameReadout,
                            cLocalStationData.usVendCodeReadout,
                            cLocalStationData.usProdTypeReadout,
                            cLocalStationData.usProdCodeReadout,
                            cLocalStationData.byteMajRevReadout));

                        if (--iRegistCnt == 0)
                        {
                            bResult = true;
                        }
                    }

                    // Check Module Setting.
                    if (cLocalStationData.cModuleSetting != null)
                    {
                        // Check chassis configulator
                        if (cLocalStationData.cModuleSetting.cChassisCatalogData == null)
                        {
                            outWndResultList.Add(this.ErrMsgNoProfileUnit(
                                cLocalStationData.cModuleSetting.strChassisNameReadout,
                                cLocalStationData.cModuleSetting.usChassisVendCodeReadout,
                                cLocalStationData.cModuleSetting.usChassisProdTypeReadout,
                                cLocalStationData.cModuleSetting.usChassisProdCodeReadout,
                                cLocalStationData.cModuleSetting.byteChassisMajRevReadout));

                            if (--iRegistCnt == 0)
                            {
                                bResult = true;
                            }
                        }

                        // A missing chassis that uses up the budget ends the station loop at once,
                        // so its modules are not checked.
                        if (bResult)
                        {
                            break;
                        }

                        // Check module configulator
                        foreach (MILALIAModuleLocalStationData cModuleLocalStationData in cLocalStationData.cModuleSetting.cModuleLocalStationDataList)
                        {
                            if (cModuleLocalStationData.cUnitCatalogData == null)
                            {
                                outWndResultList.Add(this.ErrMsgNoProfileUnit(
                                    cModuleLocalStationData.strUnitNameReadout,
                                    cModuleLocalStationData.usVendCodeReadout,
                                    cModuleLocalStationData.usProdTypeReadout,
                                    cModuleLocalStationData.usProdCodeReadout,
                                    cModuleLocalStationData.byteMajRevReadout));

                                if (--iRegistCnt == 0)
                                {
                                    bResult = true;
                                }
                            }

                            if (bResult)
                            {
                                break;
                            }
                        }
                    }

                    if (bResult)
                    {
                        break;
                    }
                }
            }

            // When a result exists, the error title is registered.
            if (0 < outWndResultList.Count)
            {
                string strMessageID;
                SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType enTextKind;
                MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00060004, out strMessageID, out enTextKind);
                // The heading is inserted only when at least one entry exists and is not counted
                // against iRegistCnt.
                outWndResultList.Insert(0, new SOLNORIAOutputWindowData(strMessageID, enTextKind, null, null));
            }

            if (bResult)
            {
                return true;
            }

            // With a budget left, the result shows whether anything was found at all.
            return (0 < outWndResultList.Count);
        }

        /// <summary>
        /// Get a list of information to be output to the output window for IP Address existence in configration.
        /// </summary>
        /// <param name="iRegistCnt">Registration checker for output window display</param>
        /// <param name="outWndResultList">Output window display list</param>
        /// <returns>Output display content existence (true: display required, false: display unnecessary)</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:パブリック メソッドの引数の検証", MessageId = "1")]
        public bool GetDuplicationIPAdrress(ref int iRegistCnt, out List<SOLNORIAOutputWindowData> outWndResultList)
        {
            outWndResultList = new List<SOLNORIAOutputWindowData>();
            Dictionary<IPAddress, IMNCEIPStationBindingAdapter> dicIPAddress = new Dictionary<IPAddress, IMNCEIPStationBindingAdapter>();

            // Create a list of IP Addresses
            HashSet<IPAddress> duplicationIPAddress = new HashSet<IPAddress>();
            foreach (IMNCEIPStationBindingAdapter cData in this.cStationBindingAdapterList)
            {
                if (false == duplicationIPAddress.Add(cData.cIPAddress))
                {
                    // The budget is checked before each report, so at most the incoming iRegistCnt
                    // duplicates are listed; a value of 0 or less on entry yields no reports.
                    if (0 >= iRegistCnt)
                    {
                        break;
                    }

                    outWndResultList.Add(
                        this.ErrMsgDuplicationIPAdr(dicIPAddress[cData.cIPAddress], cData));
                    --iRegistCnt;
                }
                else
                {
                    dicIPAddress.Add(cData.cIPAddress, cData);
                }
            }

            if (0 >= outWndResultList.Count)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get a list of information to be output to the output window about connection unit that does not exist in the configuration.
        /// </summary>
        /// <param name="iRegistCnt">Registration checker for output window display</param>
        /// <param name="outWndResultList">Output window display list</param>
        /// <returns>Output display content existence (true: display required, false: display unnecessary)</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:パブリック メソッドの引数の検証", MessageId = "1")]
        public bool GetNotExistConnectionSetUnit(ref int iRegistCnt, out List<SOLNORIAOutputWindowData> outWndResultList)
        {
            outWndResultList = new List<SOLNORIAOutputWindowData>();

            // Create the dictionary data has Cnct sta-data for search connection of local stattion from implement id.
            Dictionary<MILALIALocalStationData, KeyValuePair<IMNCEIPStationBindingAdapter, bool>> dicLocalStation = new Dictionary<MILALIALocalStationData, KeyValuePair<IMNCEIPStationBindingAdapter, bool>>();
            foreach (IMNCEIPStationBindingAdapter cData in this.cStationBindingAdapterList)
            {
                // Skip the master station.
                if (cData.bIsMasterStation == false)
                {
                    MILALIALocalStationBindingAdapter cLocalData = cData as MILALIALocalStationBindingAdapter;
                    if (cLocalData != null)
                    {
                        // Add throws if two adapters wrap the same local station data.
                        dicLocalStation.Add(cLocalData.cLocalStationData, new KeyValuePair<IMNCEIPStationBindingAdapter, bool>(cData, false));
                    }
                }
            }

            // Check the dictionary data to determine if there is a connection for the local station.
            foreach (MILALIAConnectionData cConnectionListData in this.cConnectionListCtrl.cMasterConnectionList)
            {
                // There is only TargetOfStation ( Data exists only when local station ) for Skt.
                // Therefore, there is no connection to slave from master. Slave and master do not add to the list.
                if (cConnectionListData.cOwnerStation.bIsMasterStation == false)
                {
                    // Connections owned by a module resolve to their parent local station, so the
                    // module's connection also counts as the station's connection.
                    MILALIALocalStationData cLocalData = this.GetDeployLocalStationData(cConnectionListData);

                    // Mark that a connection exists.
                    IMNCEIPStationBindingAdapter cSta = dicLocalStation[cLocalData].Key;
                    dicLocalStation[cLocalData] = new KeyValuePair<IMNCEIPStationBindingAdapter, bool>(cSta, true);
                }
            }

            // Evaluate if there is a connection for the local station.
            foreach (KeyValuePair<MILALIALocalStationData, KeyValuePair<IMNCEIPStationBindingAdapter, bool>> element in dicLocalStation)
            {
                // If no link is set, use it for judgment.
                if (element.Value.Value == false)
                {
                    if (0 >= iRegistCnt)
                    {
                        break;
                    }

                    outWndResultList.Add(ErrMsgNotExistConnectionSetUnit(element.Value.Key));
                    --iRegistCnt;
                }
            }

            if (0 >= outWndResultList.Count)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get a list of information to be output to the output window about PPS.
        /// </summary>
        /// <param name="outWndResultList">A list of information to be output to the output window</param>
        /// <returns>If the list of information to be output to the output window is 0, it returns false. If the list of information to be output to the output window is one or more, it returns true</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:パブリック メソッドの引数の検証", MessageId = "0")]
        public bool GetCheckPPS(out List<SOLNORIAOutputWindowData> outWndResultList)
        {
            outWndResultList = new List<SOLNORIAOutputWindowData>();

            bool bIsSumPPS50 = false;
            bool bIsConnectCommandDoneInfo = false;

            // The flag passed for command completion is always false here; any result other than
            // success becomes an exception instead of a return code.
            if (SOLNORIAReturnCode.SUCCESS != m_cConnectionListCtrl.CheckPPSRecommendValue(ref bIsSumPPS50, ref outWndResultList, bIsConnectCommandDoneInfo))
            {
                throw new MILALIAConnectionCheckPPSRecommendValueException();
            }

            if (0 >= outWndResultList.Count)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Whether the auto refresh connection data exists.
        /// </summary>
        /// <param name="bIsExist">Existence or not</param>
        /// <returns>The result of an API execution (SOLNORIAReturnCode.SUCCESS is a success)</returns>
        public uint IsExistAutoRefreshConnectionData(out bool bIsExist)
        {
            return this.m_cConnectionListCtrl.IsExistAutoRefreshConnectionData(out bIsExist);
        }

        /// <summary>
        /// Rebind the current version of unit catalog information used in this configuration.
        /// This method is used when the device catalog supporting information is updated by application updated (such as product update).
        /// </summary>
        /// <param name="cUnitCatalogDataCtrl">Unit catalog data controller</param>
        /// <returns>If it's success then SOLNORIAReturnCode.SUCCESS, but fail then the other values.</returns>
        public uint ResetUnitCatalogData(MILALIAUnitCatalogDataCtrl cUnitCatalogDataCtrl)
        {
            try
            {
                if (cUnitCatalogDataCtrl == null)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Check "Configuration Settings".
                MILALIAUnitCatalogData cNewCatalogData = null;
                // Without a catalog the master is looked up by the fixed current master identity
                // together with the saved major revision.
                if (this.cMasterStationData.cUnitCatalogData == null)
                {
                    // In the case of product that the catalog has not been supported, 
                    // get new unit catalag data with current master unit information.
                    if (SOLNORIAReturnCode.SUCCESS != cUnitCatalogDataCtrl.GetOneUnitCatalogData(
                        MILALIACurrentMasterUnit.VenderCode,
                        MILALIACurrentMasterUnit.ProductType,
                        MILALIACurrentMasterUnit.ProductCode,
                        cMasterStationData.ucSavedMajorRev,
                        out cNewCatalogData))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
                else
                {
                    if (SOLNORIAReturnCode.SUCCESS != cUnitCatalogDataCtrl.GetOneUnitCatalogData(
                        this.cMasterStationData.cUnitCatalogData.DeviceInfo.VendCode,
                        this.cMasterStationData.cUnitCatalogData.DeviceInfo.ProdType,
                        this.cMasterStationData.cUnitCatalogData.DeviceInfo.ProdCode,
                        this.cMasterStationData.cUnitCatalogData.DeviceInfo.MajRev,
                        out cNewCatalogData))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // Each entry is replaced right after its lookup, so a failure partway through
                // returns an error with the earlier entries already rebound.
                this.cMasterStationData.cUnitCatalogData = cNewCatalogData;

                // Check "Station Setting".
                foreach (MILALIALocalStationData cLocalStationData in cLocalStationDataList)
                {
                    MILALIAUnitCatalogData cNewCatalogDataForLocalStation = null;

                    if (cLocalStationData.cUnitCatalogData == null)
                    {
                        // In the case of device that the catalog has not been supported, 
                        // get new unit catalag data with unit information readouted from device.
                        if (SOLNORIAReturnCode.SUCCESS != cUnitCatalogDataCtrl.GetOneUnitCatalogData(
                            cLocalStationData.usVendCodeReadout.Value,
                            cLocalStationData.usProdTypeReadout.Value,
                            cLocalStationData.usProdCodeReadout.Value,
                            cLocalStationData.byteMajRevReadout.Value,
                            out cNewCatalogDataForLocalStation))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                    else
                    {
                        if (SOLNORIAReturnCode.SUCCESS != cUnitCatalogDataCtrl.GetOneUnitCatalogData(
                            cLocalStationData.cUnitCatalogData.DeviceInfo.VendCode,
                            cLocalStationData.cUnitCatalogData.DeviceInfo.ProdType,
                            cLocalStationData.cUnitCatalogData.DeviceInfo.ProdCode,
                            cLocalStationData.cUnitCatalogData.DeviceInfo.MajRev,
                            out cNewCatalogDataForLocalStation))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }

                    cLocalStationData.cUnitCatalogData = cNewCatalogDataForLocalStation;

                    // Check "Module Setting".
                    if (cLocalStationData.cModuleSetting != null)
                    {
                        MILALIAUnitCatalogData cNewChassisCatalogData = null;
                        if (cLocalStationData.cModuleSetting.cChassisCatalogData == null)
                        {
                            // In the case of chassis that the catalog has not been supported, 
                            // get new unit catalag data with chassis information readouted from device.
                            if (SOLNORIAReturnCode.SUCCESS != cUnitCatalogDataCtrl.GetOneUnitCatalogData(
                                cLocalStationData.cModuleSetting.usChassisVendCodeReadout.Value,
                                cLocalStationData.cModuleSetting.usChassisProdTypeReadout.Value,
                                cLocalStationData.cModuleSetting.usChassisProdCodeReadout.Value,
                                cLocalStationData.cModuleSetting.byteChassisMajRevReadout.Value,
                                out cNewChassisCatalogData))
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }
                        }
                        else
                        {
                            if (SOLNORIAReturnCode.SUCCESS != cUnitCatalogDataCtrl.GetOneUnitCatalogData(
                                cLocalStationData.cModuleSetting.cChassisCatalogData.DeviceInfo.VendCode,
                                cLocalStationData.cModuleSetting.cChassisCatalogData.DeviceInfo.ProdType,
                                cLocalStationData.cModuleSetting.cChassisCatalogData.DeviceInfo.ProdCode,
                                cLocalStationData.cModuleSetting.cChassisCatalogData.DeviceInfo.MajRev,
                                out cNewChassisCatalogData))
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }
                        }

                        cLocalStationData.cModuleSetting.cChassisCatalogData = cNewChassisCatalogData;

                        // Check "Module Station Setting".
                        foreach (MILALIAModuleLocalStationData cModuleLocalStationData in cLocalStationData.cModuleSetting.cModuleLocalStationDataList)
                        {
                            MILALIAUnitCatalogData cNewModuleCatalogData = null;

                            if (cModuleLocalStationData.cUnitCatalogData == null)
                            {
                                // In the case of device that the catalog has not been supported, 
                                // get new unit catalag data with unit information readouted from device.
                                if (SOLNORIAReturnCode.SUCCESS != cUnitCatalogDataCtrl.GetOneUnitCatalogData(
                                    cModuleLocalStationData.usVendCodeReadout.Value,
                                    cModuleLocalStationData.usProdTypeReadout.Value,
                                    cModuleLocalStationData.usProdCodeReadout.Value,
                                    cModuleLocalStationData.byteMajRevReadout.Value,
                                    out cNewModuleCatalogData))
                                {
                                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                                }
                            }
                            else
                            {
                                // A module catalog without device information cannot be looked up again,
                                // so the current module catalog data is kept as it is.
                                if (cModuleLocalStationData.cUnitCatalogData.DeviceInfo != null)
                                {
                                    if (SOLNORIAReturnCode.SUCCESS != cUnitCatalogDataCtrl.GetOneUnitCatalogData(
                                        cModuleLocalStationData.cUnitCatalogData.DeviceInfo.VendCode,
                                        cModuleLocalStationData.cUnitCatalogData.DeviceInfo.ProdType,
                                        cModuleLocalStationData.cUnitCatalogData.DeviceInfo.ProdCode,
                                        cModuleLocalStationData.cUnitCatalogData.DeviceInfo.MajRev,
                                        out cNewModuleCatalogData))
                                    {
                                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                                    }
                                }
                                else
                                {
                                    cNewModuleCatalogData = cModuleLocalStationData.cUnitCatalogData;
                                }
                            }

                            cModuleLocalStationData.cUnitCatalogData = cNewModuleCatalogData;
                        }
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Move station bindingadapter.
        /// </summary>
        /// <param name="cStationList">Move unit list(Listed in ViewNo order)</param>
        /// <param name="iInsertNo">Insert target ViewNo(Number of insertion before one.)</param>
        /// <returns>If it's fail then no SOLNORIAReturnCode.SUCCESS return.</returns>
        public uint MoveStation(List<MILALIALocalStationBindingAdapter> cStationList, int iInsertNo)
        {
            try
            {
                if (cStationList == null)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                foreach (MILALIALocalStationBindingAdapter cStation in cStationList)
                {
                    // Delete from bindingadapter list.
                    this.cStationBindingAdapterList.Remove(cStation);
                }

                // Target Read Out
                if (this.cStationBindingAdapterList.Count(data => data.iNo == iInsertNo) > 0)
                {
                    foreach (MILALIALocalStationBindingAdapter cStation in cStationList)
                    {
                        // Insert bindingadapter list.
                        int iTargetIdx = this.cStationBindingAdapterList.IndexOf(this.cStationBindingAdapterList.First(data => data.iNo == iInsertNo));
                        this.cStationBindingAdapterList.Insert(iTargetIdx, cStation);
                    }
                }
                else
                {
                    foreach (MILALIALocalStationBindingAdapter cStation in cStationList)
                    {
                        // Add bindingadapter list.
                        this.cStationBindingAdapterList.Add(cStation);
                    }
                }

                // Update target ViewNo.
                for (int i = 0; this.cStationBindingAdapterList.Count > i; i++)
                {
                    if (this.cStationBindingAdapterList[i] is MILALIALocalStationBindingAdapter)
                    {
                        // As in the sort, ViewNo equals the binding-list index, which counts the
                        // master at index 0.
                        this.cStationBindingAdapterList[i].iNo = i;
                    }
                }

                // ViewNo ascending order sort
                this.m_LocalStationDataList = this.m_LocalStationDataList.OrderBy(data => data.iNo).ToList();

                // Dirty setting
                this.bIsDirty = true;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Check maximum number of station.
        /// </summary>
        /// <param name="iPlus">Added number</param>
        /// <param name="bIsOver">Whether this addition branches outside the upper limit allowance. </param>
        /// <returns>If it's fail then no SOLNORIAReturnCode.SUCCESS return.</returns>
        public uint CheckMaxStations(int iPlus, out bool bIsOver)
        {
            // This starts out true, so the caller sees "over" unless the check finishes.
            bIsOver = true;

            try
            {
                // The limit is inclusive, so with 250 stations adding 6 is allowed and adding 7 is
                // over.
                if (this.MAX_LOCALSTATION >= (this.cLocalStationDataList.Count + iPlus))
                {
                    bIsOver = false;
                }
            }
            catch
            {
                bIsOver = true;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Add LocalStation.(Use default encode IPAddress.)
        /// </summary>
        /// <param name="catalogData">Selected unit catalog(If you add a chassis, get the information that the base product is stored)</param>
        /// <param name="cModuleSetting">Module setting information</param>
        /// <param name="iInsertNo">Insert target ViewNo(Number of insertion before one.)</param>
        /// <param name="cIPAddress">IP Address(When adding a chassis, set the IP address of Base.)</param>
        /// <returns>If it's fail then no SOLNORIAReturnCode.SUCCESS return.</returns>
        public uint AddNewLocalStation(MILALIAUnitCatalogData catalogData, MILALIAModuleSetting cModuleSetting, int iInsertNo, IPAddress cIPAddress = null)
        {
            try
            {
                // IP address takeover Automatic
                if (cIPAddress == null)
                {
                    // An address is assigned automatically only when the caller gives none; a
                    // given address is not checked for duplicates here.
                    if (SOLNORIAReturnCode.SUCCESS != GetFreeIPAddress(out cIPAddress))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                MILALIALocalStationBindingAdapter cBindAdapter = new MILALIALocalStationBindingAdapter(
                    new MILALIALocalStationData(
                        catalogData, 
                        iInsertNo, 
                        string.Empty, 
                        cIPAddress, 
                        0,
                        cModuleSetting,
                        this,
                        true));

                // Add a BindingAdapter list.
                if (SOLNORIAReturnCode.SUCCESS != this.AddLocalStationBindingAdapter(cBindAdapter, iInsertNo))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Sort LocalStation.(Use default encode IPAddress.)
        /// </summary>
        /// <param name="cNewLocalStationBindingAdapter">New time insertion object list</param>
        /// <param name="iInsertNo">Insert target ViewNo(Number of insertion before one.)</param>
        /// <returns>If it's fail then no SOLNORIAReturnCode.SUCCESS return.</returns>
        public uint AddLocalStationBindingAdapter(MILALIALocalStationBindingAdapter cNewLocalStationBindingAdapter, int iInsertNo)
        {
            try
            {
                if (cNewLocalStationBindingAdapter == null)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // Add LocalStationData list.
                int iResultIdx = 0;
                int iTargetViewNo = iInsertNo;
                int iSearchIndex = this.m_LocalStationDataList.FindIndex(row => row.iNo == iTargetViewNo);
                // When a station already has the requested ViewNo, the new one is placed before it
                // and takes its position; otherwise it is appended.
                if (-1 < iSearchIndex)
                {
                    // Since there is already an existing viewNo and it is done in the collection position,
                    // Leave the ViewNo unchanged and insert it.
                    this.m_LocalStationDataList.Insert(iSearchIndex, cNewLocalStationBindingAdapter.cLocalStationData);
                    iResultIdx = iSearchIndex;
                }
                else
                {
                    // Add to the tail because a viewNo does not exist.
                    this.m_LocalStationDataList.Add(cNewLocalStationBindingAdapter.cLocalStationData);
                    iResultIdx = this.m_LocalStationDataList.Count - 1;
                }

                // Update target ViewNo.
                for (int i = 0; this.m_LocalStationDataList.Count > i; i++)
                {
                    // ViewNo is one-based and contiguous after every insert, so the existing
                    // station at the insert position moves up by one.
                    this.m_LocalStationDataList[i].iNo = i + 1;
                }

                this.bIsDirty = true;

                // Add LocalStation-BindingAdapter list.
                this.m_StationBindingAdapterList.Insert(iResultIdx + 1, cNewLocalStationBindingAdapter);
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Delete the LocalStation information of the specified ViewNo from configuration information.
        /// Also delete the connection information related to this LocalStation.
        /// </summary>
        /// <param name="cStationList">Deleted station information list</param>
        /// <returns>If it's fail then no SOLNORIAReturnCode.SUCCESS return.</returns>
        public uint DeleteStation(List<MILALIALocalStationBindingAdapter> cStationList)
        {
            try
            {
                if (cStationList == null)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                ///////////// Delete connection setting start /////////////
                List<IMNCEIPStationAdapterForConnectionSetting> cAdapterList = new List<IMNCEIPStationAdapterForConnectionSetting>();
                foreach (MILALIALocalStationBindingAdapter cTemp in cStationList)
                {
                    // Create a list of modules.
                    if ((cTemp.cLocalStationData.cModuleSetting != null)
                        && (cTemp.cLocalStationData.cModuleSetting.cModuleLocalStationDataList != null))
                    {
                        foreach (MILALIAModuleLocalStationData cModule in cTemp.cLocalStationData.cModuleSetting.cModuleLocalStationDataList)
                        {
                            // For those with incorrect catalog information, check the actual connection information and delete the connection information.
                            if ((cModule.cUnitCatalogData == null) || (cModule.cUnitCatalogData.DeviceInfo != null))
                            {
                                cAdapterList.Add(new MILALIAModuleLocalStationBindingAdapter(cModule, null));
                            }
                        }
                    }
                }

                // Delete module connection setting.
                if ((0 < cAdapterList.Count) && (SOLNORIAReturnCode.SUCCESS != cConnectionListCtrl.DeleteConnections(cAdapterList)))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Delete device and its module connection setting.
                if (SOLNORIAReturnCode.SUCCESS != cConnectionListCtrl.DeleteConnections(cStationList.Cast<IMNCEIPStationAdapterForConnectionSetting>().ToList()))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                ///////////// Delete connection setting end /////////////

                // Delete from local station list.
                foreach (MILALIALocalStationBindingAdapter cTemp in cStationList)
                {
                    // Station data leaves the data list before ViewNo renumbering, and the binding
                    // adapters are removed only after that.
                    this.m_LocalStationDataList.Remove(cTemp.cLocalStationData);
                }

                this.bIsDirty = true;

                // Update local station list ViewNo.
                for (int i = 0; this.m_LocalStationDataList.Count > i; i++)
                {
                    this.m_LocalStationDataList[i].iNo = i + 1;
                }

                // Delete from bindingadapter list.
                foreach (MILALIALocalStationBindingAdapter cTemp in cStationList)
                {
                    this.m_StationBindingAdapterList.Remove(cTemp);
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Sort by IP Address(Suport details)
        /// </summary>
        /// <returns>If it's fail then no SOLNORIAReturnCode.SUCCESS return.</returns>
        public uint SortStationIPAddress()
        {
            bool bIsRaise = this.cStationBindingAdapterList.RaiseListChangedEvents;
            try
            {
                this.cStationBindingAdapterList.RaiseListChangedEvents = false;

                // Master station first, then IP address and ViewNo ascending order sort
                var newList = this.m_StationBindingAdapterList.OrderBy(data => data.bIsMasterStation ? 0 : 1)
                                                 .ThenBy(data => BitConverter.ToUInt32(data.cIPAddress.GetAddressBytes().Reverse().ToArray(), 0))
                                                 .ThenBy(data => data.iNo).ToList();
                // Events are off during Clear and the re-adds, so bound views see one reset from
                // the finally block instead of a change per item.
                this.m_StationBindingAdapterList.Clear();
                foreach (IMNCEIPStationBindingAdapter cTemp in newList)
                {
                    this.m_StationBindingAdapterList.Add(cTemp);
                }

                // Update ViewNo.
                for (int i = 0; this.cStationBindingAdapterList.Count > i; i++)
                {
                    if (this.cStationBindingAdapterList[i] is MILALIALocalStationBindingAdapter)
                    {
                        // Local stations get their list index as ViewNo, so with the master at
                        // index 0 the first local station becomes 1; the master keeps its own
                        // number.
                        this.cStationBindingAdapterList[i].iNo = i;
                    }
                }

                // ViewNo ascending order sort
                this.m_LocalStationDataList = this.m_LocalStationDataList.OrderBy(data => data.iNo).ToList();

                // Dirty setting
                this.bIsDirty = true;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                // The previous event setting is restored even on failure, and ResetBindings always
                // runs so that views refresh after a partial rebuild.
                this.cStationBindingAdapterList.RaiseListChangedEvents = bIsRaise;
                this.cStationBindingAdapterList.ResetBindings();
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Obtain free IP address in device on same sub-net mask.
        /// </summary>
        /// <param name="cFreeIPAddress">Encodable address</param>
        /// <returns>If it's fail then no SOLNORIAReturnCode.SUCCESS return</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private uint GetFreeIPAddress(out IPAddress cFreeIPAddress)
        {
            cFreeIPAddress = null;

            try
            {
                // GetAddressBytes returns a fresh array, so raising the third octet below changes
                // only this local copy and not the master's address.
                byte[] byteMasterOctet = this.cMasterStationData.cIPAddress.GetAddressBytes();

                // Create the list of IP address.
                List<byte[]> ucrLocalIPAddress = this.cLocalStationDataList.Where(local => local.cIPAddress != null).Select(local => local.cIPAddress.GetAddressBytes()).ToList();
                // Only stations whose first three octets match the master count as users of the
                // master's subnet.
                List<byte[]> ucrDeviceOctet = ucrLocalIPAddress.Where(local =>
                    byteMasterOctet[0] == local[0] &&
                    byteMasterOctet[1] == local[1] &&
                    byteMasterOctet[2] == local[2]).ToList();

                // Check whether it is completely free.
                for (byte counter = 1; this.MAX_IPADDRESS_4OCTETS >= counter; counter++)
                {
                    if ((byteMasterOctet[3] != counter) &&
                        (-1 == ucrDeviceOctet.FindIndex(local => local[3] == counter)))
                    {
                        cFreeIPAddress = new IPAddress(new byte[] { byteMasterOctet[0], byteMasterOctet[1], byteMasterOctet[2], counter });
                        break;
                    }
                }

                // If no address is free, search in the next value of the third octet.
                if (cFreeIPAddress == null)
                {
                    // The fallback searches the next third octet, so 192.168.255.x wraps to
                    // 192.168.0.x; only one extra subnet is tried.
                    if (255 > byteMasterOctet[2])
                    {
                        byteMasterOctet[2]++;
                    }
                    else
                    {
                        byteMasterOctet[2] = 0;
                    }

                    // Create the list of same sub-net mask.
                    ucrDeviceOctet = ucrLocalIPAddress.Where(local =>
                        byteMasterOctet[0] == local[0] &&
                        byteMasterOctet[1] == local[1] &&
                        byteMasterOctet[2] == local[2]).ToList(); 

                    // Search for free space.
                    for (byte counter = 1; this.MAX_IPADDRESS_4OCTETS >= counter; counter++)
                    {
                        // In the second subnet the master's host number is not excluded, because
                        // the master is not in that subnet.
                        if (-1 == ucrDeviceOctet.FindIndex(local => local[3] == counter))
                        {
                            // If both subnets are full, the method still returns success with a
                            // null address.
                            cFreeIPAddress = new IPAddress(new byte[] { byteMasterOctet[0], byteMasterOctet[1], byteMasterOctet[2], counter });
                            break;
                        }
                    }
                }
            }
            catch
            {
                cFreeIPAddress = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Get Information of a station expanded connection from EIP.
        /// </summary>
        /// <param name="cEIPCnctData">Connection data from EIP</param>
        /// <returns>Null if not exist.</returns>
        private MILALIALocalStationData GetDeployLocalStationData(MILALIAConnectionData cEIPCnctData)
        {
            MILALIALocalStationData cLocalData = null;

            // Only local stations are resolved; a connection owned by the master gives null.
            if (cEIPCnctData.cOwnerStation.bIsMasterStation == false) // Expanded the local station.
            {
                // Get a station
                if (cEIPCnctData.cOwnerStation.bIsModule)
                {
                    MILALIAModuleLocalStationBindingAdapter cTmpStation = cEIPCnctData.cOwnerStation as MILALIAModuleLocalStationBindingAdapter;
                    if (cTmpStation != null)
                    {
                        MILALIAModuleLocalStationData cTmpData = cTmpStation.cStationData as MILALIAModuleLocalStationData;
                        if (cTmpData != null)
                        {
                            // A module's parent chain runs from the module data to the module
                            // setting to the local station; a mismatch at any step gives null.
                            MILALIAModuleSetting cModuleData = cTmpData.cParent as MILALIAModuleSetting;
                            if (cModuleData != null)
                            {
                                MILALIALocalStationData cTmpLocalData = cModuleData.cParent as MILALIALocalStationData;
                                if (cTmpLocalData != null)
                                {
                                    cLocalData = cTmpLocalData;
                                }
                            }
                        }
                    }
                }
                else
                {
                    MILALIALocalStationBindingAdapter cTmpStation = cEIPCnctData.cOwnerStation as MILALIALocalStationBindingAdapter;
                    if (cTmpStation != null)
                    {
                        MILALIALocalStationData cTmpData = cTmpStation.cStationData as MILALIALocalStationData;
                        if (cTmpData != null)
                        {
                            cLocalData = cTmpData;
                        }
                    }
                }
            }

            return cLocalData;
        }

        /// <summary>
        /// Generates the error-message of the output window when profile information is not found and can not be used.
        /// </summary>
        /// <param name="szProductName">Product name</param>
        /// <param name="usVenderID">VendorID</param>
        /// <param name="usProductType">ProductType</param>
        /// <param name="usProductCode">ProductCode</param>
        /// <param name="ucMajerRev">MajorRevision</param>
        /// <returns>Output information of window</returns>
        private SOLNORIAOutputWindowData ErrMsgNoProfileUnit(string szProductName, ushort? usVenderID, ushort? usProductType, ushort? usProductCode, byte? ucMajerRev)
        {
            string strMessageID;
            SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType enTextKind;

            MILALIAOutWndMessageViewer.GetOutputWindowMessage(MILALIAOutWndMessageID.OUTWNDMSGID_00060005, out strMessageID, out enTextKind);

            return new SOLNORIAOutputWindowData(
                strMessageID,
                enTextKind,
                null,
                szProductName,
                usVenderID,
                usProductType,
                usProductCode,
                ucMajerRev);
        }

        /// <summary>
        /// Generates the error-message of the output window when same IP Address is exist.
        /// </summary>
        /// <param name="cSrcSta">Source station</param>
        /// <param name="cDstSta">Destination station</param>
        /// <returns>Output information of window</returns>
        private SOLNORIAOutputWindowData ErrMsgDuplicationIPAdr(IMNCEIPStationBindingAdapter cSrcSta, IMNCEIPStationBindingAdapter cDstSta)
        {
            string strMessageID;
            SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType enTextKind;

            SOLNORIAOutputWindowData cOut = null;
            // The message for a duplicate of the master's address names only the second station,
            // because the first one is the master.
            if (cSrcSta.bIsMasterStation == true)
            {
                MILALIAOutWndMessageViewer.GetOutputWindowMessage(
                    MILALIAOutWndMessageID.OUTWNDMSGID_00060007,
                    out strMessageID,
                    out enTextKind);

                cOut = new SOLNORIAOutputWindowData(
                    strMessageID,
                    enTextKind,
                    cSrcSta,
                    cDstSta.iNo,
                    cDstSta.strUnitName,
                    cDstSta.cIPAddress);
            }
            else
            {
                MILALIAOutWndMessageViewer.GetOutputWindowMessage(
                    MILALIAOutWndMessageID.OUTWNDMSGID_00060002,
                    out strMessageID,
                    out enTextKind);

                cOut = new SOLNORIAOutputWindowData(
                    strMessageID,
                    enTextKind,
                    cSrcSta,
                    cSrcSta.iNo,
                    cSrcSta.strUnitName,
                    cDstSta.iNo,
                    cDstSta.strUnitName,
                    cDstSta.cIPAddress);
            }

            return cOut;
        }

        /// <summary>
        /// Generates the error-message of the output window when connection is not set at unit of local station.
        /// </summary>
        /// <param name="cSta">Error station</param>
        /// <returns>Output information of window</returns>
        private SOLNORIAOutputWindowData ErrMsgNotExistConnectionSetUnit(IMNCEIPStationBindingAdapter cSta)
        {
            string strMessageID;
            SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType enTextKind;

            // This works only for local-station adapters; any other kind gives a null reference
            // exception.
            MILALIALocalStationData cLocalData = (cSta as MILALIALocalStationBindingAdapter).cLocalStationData;

            MILALIAOutWndMessageViewer.GetOutputWindowMessage(
                MILALIAOutWndMessageID.OUTWNDMSGID_00060006,
                out strMessageID,
                out enTextKind);

            return new SOLNORIAOutputWindowData(
                strMessageID,
                enTextKind,
                cSta,
                (cLocalData.cUnitCatalogData == null) ? cLocalData.strUnitNameReadout : cLocalData.cUnitCatalogData.strUnitName,
                cSta.cIPAddress);
        }
    }
}
