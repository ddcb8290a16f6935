/*
 * Reads a system-monitor snapshot from the connected controller, turns its qualifying CPU and I/O
 * slots into ST_SENSOR_UNIT_INFO entries, and shows them in a modal UnitSelectionDlg. DoModal gets
 * the snapshot through GetSTSYSMONITORDATA, builds the list with CreateUnitList, checks the
 * redundant-CPU state, and then either reports that nothing was found or opens the dialog. Each
 * I/O slot is classified by IsSlotDataAvairable, which tries the CC-IE Field, ASLINK, built-in
 * Ethernet and CC-Link checks in turn and records the network kind as 0 to 3. The internal helpers
 * rebuild MSF parameter structures from a selected entry, and ExistUnit checks that an entry still
 * matches a fresh snapshot. Many checks depend on one IHWInfoProvider support value, queried with
 * keys 1 and 0x6bd0 and fetched again on each call.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
    using Mileria.GXW3.Dialog.UnitConfig.Managed;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
    using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.HardwareInfo.Managed;
    using Mileria.GXW3.Platform.Managed;
    using Mileria.GXW3.Resource.Common;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.ServiceBus.Managed.Dialog;
    using Mileria.GXW3.Utility.Managed.Parameter;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Implements IUnitSelectionDlg and IDialog. Only DoModal does any work; the modeless and close
    /// members just report success.
    /// </summary>
    public class UnitSelectionDlgControl : IUnitSelectionDlg, IDialog
    {
        public UnitSelectionDlgControl()
        {
        }

        /// <summary>
        /// Returns Cancel without any UI when the snapshot can't be read or the redundancy query
        /// fails. Returns the message box result when no unit qualifies, and otherwise returns the
        /// dialog's result. Which empty-list message appears depends on whether the support value
        /// equals 1.
        /// </summary>
        public virtual System.Windows.Forms.DialogResult DoModal()
        {
            bool bStandbySystem = false;
            IHWInfoProvider hardwareInfo;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hardwareInfo);
            int num2 = hardwareInfo.GetSupportInfo(1L, 0x6bd0L);
            List<ST_SENSOR_UNIT_INFO> stSensorUnitInfo = GetUnitList();
            if (stSensorUnitInfo == null)
            {
                return System.Windows.Forms.DialogResult.Cancel;
            }
            // Runs only after a non-null list is obtained. A failure here cancels, while a standby
            // result only adds a warning further down.
            if (!IsConnectStandbySystemCPU(ref bStandbySystem))
            {
                return System.Windows.Forms.DialogResult.Cancel;
            }
            // An empty list means the snapshot was read but no slot passed any check. The OK-only
            // message box's result becomes the return value.
            if (stSensorUnitInfo.Count == 0)
            {
                if (1 == num2)
                {
                    return System.Windows.Forms.MessageBox.Show(SystemMonitorMessage.Instance.GetString((GXW3StringID)StringID.SM_MSGID_DIAG_ASLINK_NOT_FOUND), SystemMonitorMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return System.Windows.Forms.MessageBox.Show(SystemMonitorMessage.Instance.GetString((GXW3StringID)StringID.SM_MSGID_DIAG_OTHER_CONNECT), SystemMonitorMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // A standby connection only warns; control falls through and the dialog still opens.
            if (bStandbySystem)
            {
                MessageBox.Show(SystemMonitorMessage.Instance.GetString((GXW3StringID)StringID.SM_MSGID_DIAG_OPEN_ERROR_SBC), SystemMonitorMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // The using block disposes the form after ShowDialog returns, because a WinForms form
            // shown modally is not disposed when it closes.
            using (UnitSelectionDlg dialog = new UnitSelectionDlg(stSensorUnitInfo))
            {
                return dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Modeless display is not supported; this reports success without creating any window.
        /// </summary>
        public virtual bool DoModeless(IntPtr Parent)
        {
            return true;
        }

        public virtual bool Close()
        {
            return true;
        }

        /// <summary>
        /// A null result (snapshot failed, or it has no base array) is what DoModal treats as
        /// cancel. An empty list instead means no unit qualified.
        /// </summary>
        private static List<ST_SENSOR_UNIT_INFO> GetUnitList()
        {
            List<ST_SENSOR_UNIT_INFO> list2 = null;
            STSYSMONITORDATA systemMonitorData = GetSTSYSMONITORDATA();
            if (((systemMonitorData == null) || (systemMonitorData.BaseDetailArray == null)))
            {
                return list2;
            }
            list2 = CreateUnitList(systemMonitorData);
            return list2;
        }

        /// <summary>
        /// Runs the controller steps Initialize, OpenSystemMonitorDialog, StartMonitor,
        /// TimerEventHandler and GetSystemMonitorData, each only if the previous one succeeded. The
        /// integer steps succeed on 0 and the boolean steps on true. StopMonitor is called whenever
        /// StartMonitor succeeded, even if a later step fails. Any failure yields null, so a partly
        /// filled object is never returned.
        /// </summary>
        internal static STSYSMONITORDATA GetSTSYSMONITORDATA()
        {
            ISystemMonitorController controller;
            new ServiceProvider().ProvideService<ISystemMonitorController>(out controller);
            STSYSMONITORDATA systemMonitorData = null;
            int actionLogInfo = 0;
            bool flag2 = false;
            int result = controller.Initialize(out actionLogInfo);
            if (result == 0)
            {
                result = controller.OpenSystemMonitorDialog(out actionLogInfo);
                if (result == 0)
                {
                    flag2 = controller.StartMonitor();
                    if (flag2)
                    {
                        flag2 = controller.TimerEventHandler();
                        if (flag2)
                        {
                            // The object is allocated only when the timer step succeeds, because
                            // GetSystemMonitorData fills an object the caller supplies.
                            systemMonitorData = new STSYSMONITORDATA();
                            flag2 = controller.GetSystemMonitorData(systemMonitorData, out actionLogInfo);
                        }
                        // Monitoring is stopped whether or not the data read succeeded.
                        controller.StopMonitor();
                    }
                }
            }
            // flag2 stays false unless every step passed, so this also discards an object whose
            // read reported failure.
            if ((result != 0) || !flag2)
            {
                systemMonitorData = null;
            }
            return systemMonitorData;
        }

        /// <summary>
        /// Walks every base. For each base that has an I/O slot array, it may add one entry for the
        /// CPU slot's built-in Ethernet and then one entry per qualifying I/O slot, in slot order.
        /// A base whose detail or slot array is null is skipped entirely, including its CPU. The
        /// loop indexes i and j become the entries' base and slot numbers.
        /// </summary>
        private static List<ST_SENSOR_UNIT_INFO> CreateUnitList(STSYSMONITORDATA systemMonitorData)
        {
            List<ST_SENSOR_UNIT_INFO> unitInfoList = new List<ST_SENSOR_UNIT_INFO>();
            IHWInfoProvider hardwareInfo;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hardwareInfo);
            int num2 = hardwareInfo.GetSupportInfo(1L, 0x6bd0L);
            for (int i = 0; i < systemMonitorData.BaseDetailArray.Count; i++)
            {
                STBASEDETAIL stBaseDetail = systemMonitorData.BaseDetailArray[i];
                if (((stBaseDetail != null) && (stBaseDetail.IoSlotDetailArray != null)))
                {
                    STIEGATEWAY ieGateway = null;
                    uint networkType = 0;
                    // The series is read from the project tree again for each base.
                    int series = GetCpuSeries();
                    // The CPU entry is considered only when the support value is not 1, the series
                    // is not M2GSeries and the base reports at least one CPU.
                    if (((((1 != num2) && (Project.PcSeries.M2GSeries != series)) && (0 < stBaseDetail.usCpuCnt)) && IsBuiltInEthernetUnit<STCPUSLOTDETAIL>(stBaseDetail.stCpuSlotDetail, systemMonitorData, ref networkType)))
                    {
                        ST_SENSOR_UNIT_INFO item = CreateSensorList(i, stBaseDetail.stCpuSlotDetail, networkType);
                        unitInfoList.Add(item);
                    }
                    for (int j = 0; j < stBaseDetail.IoSlotDetailArray.Count; j++)
                    {
                        STIOSLOTDETAIL ioSlotDetail = stBaseDetail.IoSlotDetailArray[j];
                        // Reset for each slot, because a check can write these outputs and still
                        // return false, and a stale value would otherwise carry into the next
                        // slot.
                        ieGateway = null;
                        networkType = 0;
                        if (IsSlotDataAvairable(ioSlotDetail, systemMonitorData, ref ieGateway, ref networkType))
                        {
                            ST_SENSOR_UNIT_INFO item = CreateSensorList(i, j, ieGateway, ioSlotDetail, networkType);
                            unitInfoList.Add(item);
                        }
                    }
                }
            }
            return unitInfoList;
        }

        /// <summary>
        /// Generic over the slot type, and branches on is-tests at run time. A CPU slot matches
        /// when usMuttiCpuConct is 1. An I/O slot matches only when usMuttiCpuConct is not 1 and
        /// equals num. Unit codes of remote heads never match. A match sets NetworkType to 2.
        /// </summary>
        private static bool IsBuiltInEthernetUnit<Type>(Type stSlotDetail, STSYSMONITORDATA systemMonitorData, ref uint NetworkType)
        {
            // For an I/O slot, num becomes one plus the number of base-0 slots that have a gateway
            // list and unit type 7, counted up to and including the target. Example: if slots 0
            // and 2 qualify and the target is slot 2, num goes 1, 2, 3 and stops at 3. So CPU
            // number 3 maps to the second such slot.
            int num = 1;
            if ((((stSlotDetail is STIOSLOTDETAIL) && (systemMonitorData != null)) && (0 < systemMonitorData.BaseDetailArray.Count<STBASEDETAIL>())))
            {
                STBASEDETAIL stbasedetail = systemMonitorData.BaseDetailArray[0];
                for (int j = 0; j < stbasedetail.IoSlotDetailArray.Count<STIOSLOTDETAIL>(); j++)
                {
                    if (((stbasedetail.IoSlotDetailArray[j].IEGatewayList != null) && (7 == stbasedetail.IoSlotDetailArray[j].wUnitTypeAct)))
                    {
                        num++;
                    }
                    // Stops counting at the slot that compares == to the target. A target on
                    // another base never stops the loop, so it counts all of base 0.
                    if ((stbasedetail.IoSlotDetailArray[j] == (stSlotDetail as STIOSLOTDETAIL)))
                    {
                        break;
                    }
                }
            }
            if (((1 == systemMonitorData.usMuttiCpuConct) && (stSlotDetail is STCPUSLOTDETAIL)))
            {
                STCPUSLOTDETAIL stCPUSlotDetail = stSlotDetail as STCPUSLOTDETAIL;
                if (((stCPUSlotDetail.IEGatewayList != null) && !IsRemoteHeadUnit(stCPUSlotDetail.wUnitCode)))
                {
                    NetworkType = 2;
                    return true;
                }
            }
            else if ((((1 != systemMonitorData.usMuttiCpuConct) && (systemMonitorData.usMuttiCpuConct == num)) && (stSlotDetail is STIOSLOTDETAIL)))
            {
                STIOSLOTDETAIL stIOSlotDetail = stSlotDetail as STIOSLOTDETAIL;
                if ((((stIOSlotDetail.IEGatewayList != null) && (7 == stIOSlotDetail.wUnitTypeAct)) && !IsRemoteHeadUnit(stIOSlotDetail.wUnitCode)))
                {
                    NetworkType = 2;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Packs the first entry's four IPv4 bytes into a uint with byIPv4[0] in the low byte. The
        /// loop runs from index 3 down to 0, shifting left by 8 each time. Example: bytes 1,2,3,4
        /// give 4, then 0x403, then 0x40302, and finally 0x04030201. Returns 0 for an empty list, a
        /// non-IPv4 first entry, or a byte count other than 4.
        /// </summary>
        private static uint ConvIPAddress(List<STIPADDRESS> ipAddress)
        {
            uint num = 0;
            if ((ipAddress.Count<STIPADDRESS>() > 0))
            {
                STIPADDRESS stipaddress = ipAddress.First<STIPADDRESS>();
                if ((stipaddress.bIPv4 && (4 == stipaddress.byIPv4.Count<byte>())))
                {
                    for (int i = (stipaddress.byIPv4.Count<byte>() - 1); (i >= 0); i--)
                    {
                        num = ((uint)((num << 8) + stipaddress.byIPv4[i]));
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// A CPU entry has no network number, station number, unit code, occupied points or slot
        /// position. The CPU's I/O number fills both dwXYNo and dwAddress, and the IP comes from
        /// the CPU's own list.
        /// </summary>
        private static ST_SENSOR_UNIT_INFO CreateSensorList(int baseId, STCPUSLOTDETAIL stCpuSlotDetail, uint NetworkType)
        {
            return new ST_SENSOR_UNIT_INFO { iCodePage = SystemMonitorMessage.Instance.GetCodePageForMSF(), dwBaseNo = (uint)baseId, dwXYNo = (uint)stCpuSlotDetail.lIONo, dwAddress = (uint)stCpuSlotDetail.lIONo, dwNetworkType = NetworkType, dwNetworkNo = 0, dwStationNo = 0, sName = stCpuSlotDetail.szUnitName, wUnitCode = 0, dwOccupationPoint = 0, dwSlotPosition = 0, dwIPAddress = ConvIPAddress(stCpuSlotDetail.IPAddressList) };
        }

        /// <summary>
        /// When the support value is 1, only the ASLINK test applies. Otherwise the tests run in
        /// the order CC-IE Field master, ASLINK, built-in Ethernet, CC-Link master, and the first
        /// match sets NetworkType. A slot that fits several tests is therefore classified by the
        /// earliest. CreateUnitList and ExistUnit both rely on this order giving the same
        /// classification.
        /// </summary>
        private static bool IsSlotDataAvairable(STIOSLOTDETAIL stIOSlotDetail, STSYSMONITORDATA systemMonitorData, ref STIEGATEWAY ieGateway, ref uint NetworkType)
        {
            bool flag = false;
            IHWInfoProvider hardwareInfo;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hardwareInfo);
            int num2 = hardwareInfo.GetSupportInfo(1L, 0x6bd0L);
            if (1 == num2)
            {
                flag = IsASLINKUnit(stIOSlotDetail, systemMonitorData, ref ieGateway, ref NetworkType);
                return flag;
            }
            flag = IsCCIEFieldMasterUnit(stIOSlotDetail, systemMonitorData, ref ieGateway, ref NetworkType);
            if (!flag)
            {
                flag = IsASLINKUnit(stIOSlotDetail, systemMonitorData, ref ieGateway, ref NetworkType);
            }
            if (!flag)
            {
                flag = IsBuiltInEthernetUnit<STIOSLOTDETAIL>(stIOSlotDetail, systemMonitorData, ref NetworkType);
            }
            if (!flag)
            {
                flag = IsCCLinkMasterUnit(stIOSlotDetail, systemMonitorData, ref NetworkType);
            }
            return flag;
        }

        /// <summary>
        /// Requires a matching unit code, the slot to be managed by the CPU number in
        /// usMuttiCpuConct, a non-empty gateway list, and a first-base CPU that is not a remote
        /// head. The final station-type test reads the module's buffer memory.
        /// </summary>
        private static bool IsCCIEFieldMasterUnit(STIOSLOTDETAIL stIOSlotDetail, STSYSMONITORDATA systemMonitorData, ref STIEGATEWAY ieGateway, ref uint NetworkType)
        {
            bool flag = false;
            if ((((stIOSlotDetail != null) && IsCCIEFieldUnit(stIOSlotDetail.wUnitCode)) && ((systemMonitorData.usMuttiCpuConct == stIOSlotDetail.usManagementCpu) && (stIOSlotDetail.IEGatewayList != null))) && ((0 != stIOSlotDetail.IEGatewayList.Count) && !IsRemoteHeadUnit(systemMonitorData.BaseDetailArray.First<STBASEDETAIL>().stCpuSlotDetail.wUnitCode)))
            {
                // With one gateway entry, index 0 is used; with two or more, index 1 is used.
                // ieGateway is assigned even if the station-type test then returns false.
                int index = (1 == stIOSlotDetail.IEGatewayList.Count) ? 0 : 1;
                ieGateway = stIOSlotDetail.IEGatewayList[index];
                if (IsCCIEFieldMasterSubMasterStationType(stIOSlotDetail.lIONo))
                {
                    NetworkType = 0;
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Besides the unit code and managing CPU, the I/O number must lie in 0..0xff0. The station
        /// number is then read from the module, and only 0 qualifies. A failed read also yields 0
        /// and so counts as a match.
        /// </summary>
        private static bool IsCCLinkMasterUnit(STIOSLOTDETAIL stIOSlotDetail, STSYSMONITORDATA systemMonitorData, ref uint NetworkType)
        {
            bool flag = false;
            if ((((stIOSlotDetail != null) && (IsCCLinkUnit(stIOSlotDetail.wUnitCode) && (systemMonitorData.usMuttiCpuConct == stIOSlotDetail.usManagementCpu))) && ((0 <= stIOSlotDetail.lIONo) && (0xff0 >= stIOSlotDetail.lIONo))))
            {
                int cCLinkStationNo = GetCCLinkStationNo(stIOSlotDetail);
                if (0 == cCLinkStationNo)
                {
                    NetworkType = 3;
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads one word at buffer index 0x61 through GetSW, and returns 0 when the read fails.
        /// </summary>
        private static int GetCCLinkStationNo(STIOSLOTDETAIL stIOSlotDetail)
        {
            int num = 0;
            ushort[] lpwBufData = new ushort[1];
            if (GetSW(stIOSlotDetail.lIONo, 0x61, 1, ref lpwBufData))
            {
                num = lpwBufData[0];
            }
            return num;
        }

        /// <summary>
        /// Reads lReadCount words starting at 0x600 + lStartIndex from the module at lIONo, after
        /// initialising with connection type 2 and channel 0x3f. lpwBufData must already hold at
        /// least lReadCount elements. If setup or the read fails, this code does not write to it
        /// and returns false.
        /// </summary>
        private static bool GetSW(int lIONo, int lStartIndex, int lReadCount, ref ushort[] lpwBufData)
        {
            IAutoDetectController controller;
            new ServiceProvider().ProvideService<IAutoDetectController>(out controller);
            if (controller != null)
            {
                int num3 = 0;
                int mPCMainModuleConnType = 2;
                int lChNo = 0x3f;
                byte[] lpbBufData = new byte[2 * lReadCount];
                controller.SetInitialParameter(mPCMainModuleConnType, lChNo, out num3);
                if (num3 == 0)
                {
                    controller.ReadBufferMemory(mPCMainModuleConnType, lChNo, (ushort)lIONo, 0x600 + lStartIndex, 2 * lReadCount, ref lpbBufData, out num3);
                    if (num3 == 0)
                    {
                        for (uint i = 0; i < lReadCount; i++)
                        {
                            // Each word is built low byte first. Example: bytes 0x34 then 0x12
                            // give 0x1234.
                            lpwBufData[i] = (ushort)(lpbBufData[i * 2] + (lpbBufData[(i * 2) + 1] << 8));
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Matches three unit codes, the third only when the support value is 3. It then requires
        /// the same managing-CPU, gateway-list and remote-head conditions as the CC-IE Field check,
        /// but not a non-empty list. It sets NetworkType to 1 and never writes ieGateway.
        /// </summary>
        private static bool IsASLINKUnit(STIOSLOTDETAIL stIOSlotDetail, STSYSMONITORDATA systemMonitorData, ref STIEGATEWAY ieGateway, ref uint NetworkType)
        {
            bool flag = false;
            IHWInfoProvider hardwareInfo;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hardwareInfo);
            int num2 = hardwareInfo.GetSupportInfo(1L, 0x6bd0L);
            if (stIOSlotDetail != null)
            {
                if (((0x7c05 == stIOSlotDetail.wUnitCode) || (0x67e0 == stIOSlotDetail.wUnitCode)) || ((0xeb60 == stIOSlotDetail.wUnitCode) && (3 == num2)))
                {
                    if (((systemMonitorData.usMuttiCpuConct == stIOSlotDetail.usManagementCpu) && ((stIOSlotDetail.IEGatewayList != null) && !IsRemoteHeadUnit(systemMonitorData.BaseDetailArray.First<STBASEDETAIL>().stCpuSlotDetail.wUnitCode))))
                    {
                        NetworkType = 1;
                        flag = true;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Copies the selected entry's identifiers into a new ST_CCIEF_MSF_PARAM with empty
        /// link-refresh and config lists, and sets iPCSerise to 12 when the support value is 3,
        /// otherwise 10. dwStationKind is 2 only for a nonzero station number on a unit whose code
        /// is not 0x6822. The network composition list always starts with one default element;
        /// further elements depend on the unit code and station number below.
        /// </summary>
        internal static ST_CCIEF_MSF_PARAM CreateMSFParamForCCIEF(ST_SENSOR_UNIT_INFO selectedstUnitParam)
        {
            ST_CCIEF_MSF_PARAM param = new ST_CCIEF_MSF_PARAM();
            IHWInfoProvider hardwareInfo;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hardwareInfo);
            int num2 = hardwareInfo.GetSupportInfo(1L, 0x6bd0L);
            uint num3 = 0;
            if ((selectedstUnitParam.dwStationNo != 0) && (0x6822 != selectedstUnitParam.wUnitCode))
            {
                num3 = 2;
            }
            param.dwStationKind = num3;
            param.sName = selectedstUnitParam.sName;
            param.dwXYNo = selectedstUnitParam.dwXYNo;
            param.dwAddress = selectedstUnitParam.dwAddress;
            param.dwSlotPosition = selectedstUnitParam.dwSlotPosition;
            param.dwBaseNo = selectedstUnitParam.dwBaseNo;
            param.dwOccupationPoint = selectedstUnitParam.dwOccupationPoint;
            param.dwNetworkNo = selectedstUnitParam.dwNetworkNo;
            param.dwStationNo = selectedstUnitParam.dwStationNo;
            param.iCodePage = SystemMonitorMessage.Instance.GetCodePageForMSF();
            param.dwOccupationSlotCount = 1;
            param.stLinkRefreshList = new List<ST_PARAM_LINKREFLESH_SETTING>();
            param.stConfigDataList = new List<byte>();
            if (3 == num2)
            {
                param.iPCSerise = 12;
            }
            else
            {
                param.iPCSerise = 10;
            }
            param.stNetCompositionList = new List<ST_PARAM_NETCCOMPOSITION>();
            ST_PARAM_NETCCOMPOSITION st_param_netccomposition = new ST_PARAM_NETCCOMPOSITION();
            param.stNetCompositionList.Add(st_param_netccomposition);
            // This branch returns early, so the station-number branch below never applies to code
            // 0x6822, even when the station number is nonzero. The added element always uses
            // station 1.
            if (0x6822 == selectedstUnitParam.wUnitCode)
            {
                param.bStaUnitSecure = true;
                param.dwDoubleSequenceSettings = 1;
                param.stNetCompositionList[0].dwOccupationCnt = 1;
                ST_PARAM_NETCCOMPOSITION item = new ST_PARAM_NETCCOMPOSITION {
                    dwOccupationCnt = 1,
                    dwStationType = 4,
                    dwStNo = 1
                };
                param.stNetCompositionList.Add(item);
                return param;
            }
            // Any other unit with a nonzero station number gets a second composition element that
            // carries that station number.
            if (selectedstUnitParam.dwStationNo != 0)
            {
                param.bStaUnitSecure = true;
                param.stNetCompositionList[0].dwOccupationCnt = 1;
                ST_PARAM_NETCCOMPOSITION st_param_netccomposition3 = new ST_PARAM_NETCCOMPOSITION {
                    dwOccupationCnt = 1,
                    dwStationType = 4,
                    dwStNo = selectedstUnitParam.dwStationNo
                };
                param.stNetCompositionList.Add(st_param_netccomposition3);
            }
            return param;
        }

        /// <summary>
        /// Reads 0xf1 words from buffer index 0x59 onward, using dwXYNo as the module's I/O number,
        /// and decodes them into stMsfParam. If the read fails, the result holds only the copied
        /// identifiers and default values.
        /// </summary>
        internal static ST_CCLINK_CONFIG_EDITOR_PARAM CreateMSFParamForCCLink(ST_SENSOR_UNIT_INFO selectedstUnitParam)
        {
            ST_CCLINK_CONFIG_EDITOR_PARAM param = new ST_CCLINK_CONFIG_EDITOR_PARAM {
                stMsfParam = new ST_CCLINK_MSF_PARAM(),
                ucConfigData = new List<byte>()
            };
            param.stMsfParam.szDeviceName = selectedstUnitParam.sName;
            param.stMsfParam.dwXYNo = selectedstUnitParam.dwXYNo;
            param.stMsfParam.dwSlotPosition = selectedstUnitParam.dwSlotPosition;
            param.stMsfParam.dwBaseNo = selectedstUnitParam.dwBaseNo;
            param.stMsfParam.dwOccupationPoint = selectedstUnitParam.dwOccupationPoint;
            param.stMsfParam.iCodePage = SystemMonitorMessage.Instance.GetCodePageForMSF();
            param.stMsfParam.dwOccupationSlotCount = 1;
            param.stMsfParam.stNetCCLinkSetting = new List<ST_PARAM_NETCCLINKSETTING>();
            ST_PARAM_NETCCLINKSETTING st_param_netcclinksetting = new ST_PARAM_NETCCLINKSETTING();
            ushort[] lpwBufData = new ushort[0xf1];
            if (GetSW((int) selectedstUnitParam.dwXYNo, 0x59, 0xf1, ref lpwBufData))
            {
                ConvertMSFParamForCCLinkData(lpwBufData, ref param.stMsfParam);
            }
            return param;
        }

        /// <summary>
        /// data(idx) maps an absolute buffer index onto the array. So data(0x59) is lpwBufData[0],
        /// and data(0x149) is lpwBufData[0xf0], the last of the 0xf1 words CreateMSFParamForCCLink
        /// reads. bit tests a single bit. A field is left unchanged when its pattern is not
        /// recognised.
        /// </summary>
        internal static void ConvertMSFParamForCCLinkData(ushort[] lpwBufData, ref ST_CCLINK_MSF_PARAM stMsfParam)
        {
            Func<int, ushort> data = delegate (int idx) {
                return lpwBufData[idx - 0x59];
            };
            Func<ushort, int, bool> bit = delegate (ushort value, int bitNo) {
                return (1 == (1 & (value >> bitNo)));
            };
            // The lowest set bit among bits 3..7 or bit 15 of word 0x59 sets the speed: bit 3
            // gives 4, bit 7 gives 0, and bit 15 gives 8. Set bits 0..2 and 8..14 are passed over
            // and the loop keeps looking.
            for (int i = 0; i < 0x10; i++)
            {
                if (bit(data(0x59), i))
                {
                    if ((3 <= i) && (7 >= i))
                    {
                        stMsfParam.dwTransmissionSpeed = (uint) (7 - i);
                        break;
                    }
                    if (15 == i)
                    {
                        stMsfParam.dwTransmissionSpeed = 8;
                        break;
                    }
                }
            }
            stMsfParam.dwStationNo = data(0x61);
            // Uses bits 0 and 1 of word 0x62. Both clear gives kind 0, only bit 1 gives 1, and
            // only bit 0 gives 2. Both set leaves dwStationKind as it was.
            if ((!bit(data(0x62), 0) && !bit(data(0x62), 1)))
            {
                stMsfParam.dwStationKind = 0;
            }
            else if ((!bit(data(0x62), 0) && bit(data(0x62), 1)))
            {
                stMsfParam.dwStationKind = 1;
            }
            else if ((bit(data(0x62), 0) && !bit(data(0x62), 1)))
            {
                stMsfParam.dwStationKind = 2;
            }
            // Bits 4 and 5 of word 0x62 map the values 0, 1, 2, 3 to 1, 4, 2, 3 occupied stations,
            // so the mapping is not in ascending order.
            switch (((data(0x62) >> 4) & 3))
            {
                case 0:
                    stMsfParam.dwOccupiedSlaveNum = 1;
                    break;

                case 1:
                    stMsfParam.dwOccupiedSlaveNum = 4;
                    break;

                case 2:
                    stMsfParam.dwOccupiedSlaveNum = 2;
                    break;

                case 3:
                    stMsfParam.dwOccupiedSlaveNum = 3;
                    break;
            }
            // Takes bits 9 and 10 and adds one, giving 1..4. Example: word 0x0400 gives 2 + 1 = 3.
            stMsfParam.dwCyclicSettingEX = (uint) (((data(0x62) & 0x600) >> 9) + 1);
            // The mode comes from word 0x60 and the last word 0x149. The first five cases test
            // both words; the later cases test word 0x60 alone. Any other combination leaves
            // dwMode unchanged.
            if (((data(0x60) == 0) && (data(0x149) == 0)))
            {
                stMsfParam.dwMode = 0;
            }
            else if (((data(0x60) == 0) && (2 == data(0x149))))
            {
                stMsfParam.dwMode = 1;
            }
            else if (((0xc == data(0x60)) && (data(0x149) == 0)))
            {
                stMsfParam.dwMode = 2;
            }
            else if (((0xc == data(0x60)) && (2 == data(0x149))))
            {
                stMsfParam.dwMode = 3;
            }
            else if (((1 == data(0x60)) && (data(0x149) == 0)))
            {
                stMsfParam.dwMode = 4;
            }
            else if ((2 == data(0x60)))
            {
                stMsfParam.dwMode = 5;
            }
            else if (((3 == data(0x60)) || (4 == data(0x60))))
            {
                stMsfParam.dwMode = 6;
            }
            else if ((6 == data(0x60)))
            {
                stMsfParam.dwMode = 7;
            }
        }

        /// <summary>
        /// A plain field copy. Unlike the other builders, it keeps the code page stored in the
        /// entry instead of asking SystemMonitorMessage again, and it fixes the group and port
        /// numbers at 0.
        /// </summary>
        internal static ST_ETHER_MSF_PARAM CreateMSFParamForEthernet(ST_SENSOR_UNIT_INFO selectedstUnitParam)
        {
            return new ST_ETHER_MSF_PARAM { dwBaseNo = selectedstUnitParam.dwBaseNo, dwGroupNo = 0, dwIPAddress = selectedstUnitParam.dwIPAddress, dwNetworkNo = selectedstUnitParam.dwNetworkNo, dwOccupationPoint = selectedstUnitParam.dwOccupationPoint, dwOccupationSlotCount = 1, dwPortNo = 0, dwSlotPosition = selectedstUnitParam.dwSlotPosition, dwStationNo = selectedstUnitParam.dwStationNo, dwXYNo = selectedstUnitParam.dwXYNo, iCodePage = selectedstUnitParam.iCodePage, szDeviceName = selectedstUnitParam.sName };
        }

        /// <summary>
        /// The slot and base indexes become dwSlotPosition and dwBaseNo, which ExistUnit later
        /// compares against its own loop indexes. The network and station numbers come from the
        /// gateway when one was chosen, and are 0 otherwise.
        /// </summary>
        private static ST_SENSOR_UNIT_INFO CreateSensorList(int baseId, int slotId, STIEGATEWAY ieGateway, STIOSLOTDETAIL stIOSlotDetail, uint NetworkType)
        {
            ST_SENSOR_UNIT_INFO ust_sensor_unit_info = new ST_SENSOR_UNIT_INFO {
                dwNetworkType = NetworkType,
                sName = stIOSlotDetail.szUnitName,
                dwXYNo = (uint) stIOSlotDetail.lIONo,
                dwAddress = (uint) stIOSlotDetail.lIONo,
                dwSlotPosition = (uint) slotId,
                dwBaseNo = (uint) baseId,
                dwOccupationPoint = (uint) stIOSlotDetail.lPointEquip,
                wUnitCode = stIOSlotDetail.wUnitCode,
                dwIPAddress = ConvIPAddress(stIOSlotDetail.IPAddressList)
            };
            if (ieGateway == null)
            {
                ust_sensor_unit_info.dwNetworkNo = 0;
                ust_sensor_unit_info.dwStationNo = 0;
            }
            else
            {
                ust_sensor_unit_info.dwNetworkNo = ieGateway.wNetworkNo;
                ust_sensor_unit_info.dwStationNo = ieGateway.wStationNo;
            }
            ust_sensor_unit_info.iCodePage = SystemMonitorMessage.Instance.GetCodePageForMSF();
            return ust_sensor_unit_info;
        }

        /// <summary>
        /// The 0xffe0 mask accepts any code from 0x6820 to 0x683f. Four more codes are listed one
        /// by one, and 0xc540 counts only when the support value is 3.
        /// </summary>
        private static bool IsCCIEFieldUnit(ushort usKind)
        {
            IHWInfoProvider hardwareInfo;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hardwareInfo);
            int num2 = hardwareInfo.GetSupportInfo(1L, 0x6bd0L);
            bool flag = false;
            if ((0xffe0 & usKind) == 0x6820)
            {
                flag = true;
            }
            else
            {
                switch (usKind)
                {
                    case 0x6843:
                    case 0x6844:
                    case 0x6853:
                    case 0x6854:
                        flag = true;
                        break;

                    case 0xc540:
                        if (3 != num2)
                        {
                            flag = false;
                        }
                        else
                        {
                            flag = true;
                        }
                        break;

                    default:
                        flag = false;
                        break;
                }
            }
            return flag;
        }

        private static bool IsCCLinkUnit(ushort usUnitCode)
        {
            return ((0x6600 == usUnitCode) || (0xb140 == usUnitCode));
        }

        /// <summary>
        /// These codes exclude a slot, or a first-base CPU, from the Ethernet, CC-IE Field and
        /// ASLINK checks.
        /// </summary>
        private static bool IsRemoteHeadUnit(ushort usUnitCode)
        {
            return ((0x4860 == usUnitCode) || (0x4861 == usUnitCode) || (0x4862 == usUnitCode));
        }

        /// <summary>
        /// Runs the same classification over a snapshot and compares the target entry field by
        /// field, stopping at the first match. CPU entries match on name, base index, I/O number
        /// and IP. I/O entries always match on name, I/O number, slot, base and occupied points.
        /// The network type then adds the gateway's network and station numbers for 0, nothing for
        /// 1, the IP for 2, and a new station-number read for 3. sName must not be null, since
        /// Equals is called on it.
        /// </summary>
        internal static bool ExistUnit(STSYSMONITORDATA systemMonitorData, ST_SENSOR_UNIT_INFO targetUnitData)
        {
            bool flag4 = false;
            if (((systemMonitorData != null) && (systemMonitorData.BaseDetailArray != null)))
            {
                for (int i = 0; i < systemMonitorData.BaseDetailArray.Count; i++)
                {
                    STBASEDETAIL stbasedetail = systemMonitorData.BaseDetailArray[i];
                    if (((stbasedetail != null) && (stbasedetail.IoSlotDetailArray != null)))
                    {
                        uint num3 = 0;
                        // Unlike in CreateUnitList, this CPU check does not depend on the support
                        // value, the series or the CPU count.
                        if (((IsBuiltInEthernetUnit<STCPUSLOTDETAIL>(stbasedetail.stCpuSlotDetail, systemMonitorData, ref num3) && targetUnitData.sName.Equals(stbasedetail.stCpuSlotDetail.szUnitName)) && ((targetUnitData.dwBaseNo == ((uint) i)) && ((int) targetUnitData.dwXYNo == stbasedetail.stCpuSlotDetail.lIONo))) && (((int) targetUnitData.dwAddress == stbasedetail.stCpuSlotDetail.lIONo) && (targetUnitData.dwIPAddress == ConvIPAddress(stbasedetail.stCpuSlotDetail.IPAddressList))))
                        {
                            flag4 = true;
                            break;
                        }
                        for (int j = 0; j < stbasedetail.IoSlotDetailArray.Count; j++)
                        {
                            STIOSLOTDETAIL iodetail = stbasedetail.IoSlotDetailArray[j];
                            STIEGATEWAY ieGateway = null;
                            num3 = 0;
                            if (IsSlotDataAvairable(iodetail, systemMonitorData, ref ieGateway, ref num3))
                            {
                                if ((num3 == 0))
                                {
                                    // Type 0 comes only from IsCCIEFieldMasterUnit, which has
                                    // already set ieGateway, so the gateway is non-null here.
                                    if (((targetUnitData.sName.Equals(iodetail.szUnitName) && ((int) targetUnitData.dwXYNo == iodetail.lIONo)) && (((int) targetUnitData.dwAddress == iodetail.lIONo) && (targetUnitData.dwSlotPosition == ((uint) j)))) && ((((targetUnitData.dwBaseNo == ((uint) i)) && ((int) targetUnitData.dwOccupationPoint == iodetail.lPointEquip)) && (targetUnitData.dwNetworkNo == ieGateway.wNetworkNo)) && (targetUnitData.dwStationNo == ieGateway.wStationNo)))
                                    {
                                        flag4 = true;
                                        break;
                                    }
                                    continue;
                                }
                                if ((1 == num3))
                                {
                                    if (targetUnitData.sName.Equals(iodetail.szUnitName) && (((int) targetUnitData.dwXYNo == iodetail.lIONo) && (((int) targetUnitData.dwAddress == iodetail.lIONo) && (targetUnitData.dwSlotPosition == ((uint) j)))) && ((targetUnitData.dwBaseNo == ((uint) i)) && ((int) targetUnitData.dwOccupationPoint == iodetail.lPointEquip)))
                                    {
                                        flag4 = true;
                                        break;
                                    }
                                    continue;
                                }
                                if ((2 == num3))
                                {
                                    if (((targetUnitData.sName.Equals(iodetail.szUnitName) && ((int) targetUnitData.dwXYNo == iodetail.lIONo)) && (((int) targetUnitData.dwAddress == iodetail.lIONo) && (targetUnitData.dwSlotPosition == ((uint) j)))) && (((targetUnitData.dwBaseNo == ((uint) i)) && ((int) targetUnitData.dwOccupationPoint == iodetail.lPointEquip)) && (targetUnitData.dwIPAddress == ConvIPAddress(iodetail.IPAddressList))))
                                    {
                                        flag4 = true;
                                        break;
                                    }
                                    continue;
                                }
                                if ((3 == num3))
                                {
                                    // This reads the module's buffer memory again for each
                                    // candidate CC-Link slot.
                                    if (((targetUnitData.sName.Equals(iodetail.szUnitName) && ((int) targetUnitData.dwXYNo == iodetail.lIONo)) && (((int) targetUnitData.dwAddress == iodetail.lIONo) && (targetUnitData.dwSlotPosition == ((uint) j)))) && (((targetUnitData.dwBaseNo == ((uint) i)) && ((int) targetUnitData.dwOccupationPoint == iodetail.lPointEquip)) && (targetUnitData.dwStationNo == GetCCLinkStationNo(iodetail))))
                                    {
                                        flag4 = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // Passes an inner break on out of the base loop.
                        if (flag4)
                        {
                            break;
                        }
                    }
                }
            }
            return flag4;
        }

        /// <summary>
        /// Returns the PCSeries of the first Project element under the root named "Project". The
        /// provider is disposed after the read.
        /// </summary>
        private static int GetCpuSeries()
        {
            using (EntityProvider provider = new EntityProvider())
            {
                return (int)((Project.IProject)((IElement) provider.FindRoot("Project")).FindDescendants(Project.Types.Project)[0]).PCSeries;
            }
        }

        /// <summary>
        /// Clears both outputs first, so callers see an empty string and 0 when the communication
        /// object can't be created. When the query returns nonzero, the error message is shown and
        /// false is returned. The function proxy is released on both result paths.
        /// </summary>
        public static bool NeoWhoAreYou(ref string szCpuStr, ref ushort exArea2)
        {
            IDNaviLiteProxy proxy = null;
            bool flag = true;
            int lReturn = 0;
            uint version = 0;
            uint dwNaviErrorNo = 0;
            int typ = 0;
            int reasoncode = 0;
            ushort[] dwSysArea = new ushort[4];
            uint linkFlg = 0;
            szCpuStr = "";
            exArea2 = 0;
            using (PlatformProviderProxy proxy2 = new PlatformProviderProxy())
            {
                proxy = proxy2.GetCommunicationService().CreateDNavi(2, 5);
                if (proxy == null)
                {
                    return false;
                }
                IDNavi_PcEasyFunctionOperationLiteProxy dNavi_PcEasyFunctionProxy = proxy.GetDNavi_PcEasyFunctionProxy();
                lReturn = dNavi_PcEasyFunctionProxy.NeoWhoAreYou(ref version, 1, ref szCpuStr, 1, ref typ, ref reasoncode, ref dwSysArea, 1, ref linkFlg, ref exArea2);
                if (lReturn != 0)
                {
                    lReturn = proxy.ShowNaviErrorMessage(ref dwNaviErrorNo);
                    flag = false;
                }
                dNavi_PcEasyFunctionProxy.ReleasePCEasyFunction();
            }
            return flag;
        }

        /// <summary>
        /// Reads two bytes at 0x4804 from the module and tests bits 4 and 5 of the first byte. Bit
        /// 4 set, or bit 5 clear, gives true; only bit 4 clear with bit 5 set gives false. Example:
        /// 0x20 gives false, while 0x30 and 0x00 give true. Any failed setup or read gives false.
        /// </summary>
        private static bool IsCCIEFieldMasterSubMasterStationType(int IONo)
        {
            IAutoDetectController controller;
            new ServiceProvider().ProvideService<IAutoDetectController>(out controller);
            if (controller != null)
            {
                int data = 0;
                int mainModuleConnType = 2;
                int chNo = 0x3f;
                controller.SetInitialParameter(mainModuleConnType, chNo, out data);
                if (data == 0)
                {
                    byte[] lpbBufData = new byte[2];
                    if ((controller.ReadCCIEFBufferMemory(mainModuleConnType, chNo, (ushort) IONo, 0x4804, 2, ref lpbBufData, out data) && (data == 0)))
                    {
                        if (0x10 == (lpbBufData[0] & 0x10))
                        {
                            return true;
                        }
                        if (0x20 != (lpbBufData[0] & 0x20))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false when the redundancy controller is unavailable, or when its query reports
        /// an error (after showing that error). bStandbySystem is always written: it is true only
        /// when systemKind is 2, and false on any failure.
        /// </summary>
        private bool IsConnectStandbySystemCPU(ref bool bStandbySystem)
        {
            bool flag2 = true;
            uint errorCode = 0;
            int lRetCd = 0;
            int systemKind = 0;
            int cpuMode = 0;
            bool isStandby = false;
            IRedundantController prg = null;
            new ServiceProvider().ProvideService<IRedundantController>(out prg);
            if (prg == null)
            {
                flag2 = false;
            }
            else
            {
                prg.SetInitialParameter(5, 2);
                errorCode = prg.GetDuplexCpuInfoWhenRedundantCpu(ref lRetCd, ref systemKind, ref cpuMode);
                if (errorCode != 0)
                {
                    prg.ShowNaviErrorMessage(errorCode);
                    flag2 = false;
                }
                else if (2 == systemKind)
                {
                    isStandby = true;
                }
            }
            bStandbySystem = isStandby;
            return flag2;
        }

        /// <summary>
        /// Fills stCnctData through the offline-data proxy. On a nonzero result it shows the error,
        /// releases the proxy and returns false. On success the proxy is released before the
        /// platform provider is disposed.
        /// </summary>
        internal static bool GetConnectionData(ref ST_CNCTDATA stCnctData)
        {
            int ret = 0;
            uint naviErrorInfo = 0;
            IDNaviLiteProxy dnavi = null;
            using (PlatformProviderProxy proxy = new PlatformProviderProxy())
            {
                dnavi = proxy.GetCommunicationService().CreateDNavi(2, 0x4c);
                if (dnavi == null)
                {
                    return false;
                }
                IDNavi_PcOfflineDataLiteProxy dNavi_PcOfflineDataProxy = null;
                dNavi_PcOfflineDataProxy = dnavi.GetDNavi_PcOfflineDataProxy();
                ret = dNavi_PcOfflineDataProxy.GetConnectionData(ref stCnctData);
                if (ret != 0)
                {
                    ret = dnavi.ShowNaviErrorMessage(ref naviErrorInfo);
                    dNavi_PcOfflineDataProxy.ReleasePcOfflineData();
                    return false;
                }
                dNavi_PcOfflineDataProxy.ReleasePcOfflineData();
            }
            dnavi = null;
            return true;
        }

        /// <summary>
        /// Returns false when no controller is available, leaving the route values as the caller
        /// passed them. Otherwise it passes the controller's result straight through.
        /// </summary>
        internal static bool GetConnectionRoute(ref ushort usRoute1, ref ushort usRoute2, ref ushort usRoute3)
        {
            ISystemMonitorController controller = null;
            new ServiceProvider().ProvideService<ISystemMonitorController>(out controller);
            if (controller == null)
            {
                return false;
            }
            if (!controller.GetConnectionRoute(out usRoute1, out usRoute2, out usRoute3))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Names the dwNetworkType values that the checks write as literals: CCIEF is 0, ASLINK 1,
        /// CPUETHERNET 2 and CCLINK 3, following the implicit enum order.
        /// </summary>
        private enum NetworkTypes
        {
            CCIEF,
            ASLINK,
            CPUETHERNET,
            CCLINK
        }
    }
}
