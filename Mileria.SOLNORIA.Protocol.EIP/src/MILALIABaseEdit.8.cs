/*
 * Adds one detected network device to the local station configuration and records the result as
 * output-window entries in the caller's list. AddUnitForDetectDevice first looks for an existing
 * station with the same vendor code, product type, product code, major revision and IP address. If
 * there is none, it looks up the catalog entry and adds a station in one of three ways: with an
 * initial chassis module setting, with no module, or as a generic unit through
 * AddGenericUnitForDetectDevice. The new station's number is taken from the last row of the
 * station grid. Both methods return SOLNORIAReturnCode values and turn any failed step or caught
 * exception into SYSTEM_ERROR.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common;
using static Mileria.SOLNORIA.Common.SOLNORIAOutWndMessageViewer;
using Mileria.SOLNORIA.Utility;
using Mileria.SOLNORIA.Protocol.EIP;
using System.Security.AccessControl;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// Definition of common process that are to be invoked by MILALIAEdit
    /// </summary>
    internal partial class MILALIABaseEdit : SOLNORIABaseEdit
    {
        #region AddUnit

        /// <summary>
        /// AddUnitForDetectDevice
        /// </summary>
        /// <param name="cDetectDeviceData"></param>
        /// <param name="cOutputWindowDataList"></param>
        /// <returns></returns>
        private uint AddUnitForDetectDevice(MILALIADetectDeviceData cDetectDeviceData, ref List<SOLNORIAOutputWindowData> cOutputWindowDataList)
        {
            try
            {
                // Null arguments are rejected with INVALID_ARGS, which is distinct from the
                // SYSTEM_ERROR returned by every later failure.
                if ((cDetectDeviceData == null) || (cOutputWindowDataList == null))
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                uint uiRet = SOLNORIAReturnCode.SUCCESS;
                string strMessage = String.Empty;
                SOLNORIAOutputWindowMessageType enCategory
                    = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION;

                // These casts assume the base-class controllers are the MILALIA types; a wrong
                // type throws InvalidCastException, and the catch turns that into SYSTEM_ERROR.
                MILALIAConfigurationSettingDataCtrl cMILALIAConfigurationSettingDataCtrl = (MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl;
                MILALIAUnitCatalogDataCtrl cUnitCatalogDataCtrl = ((MILALIACoreCtrl)cCoreCtrl).cProtocolUnitCatalogDataCtrl;

                // check duplicate
                MILALIALocalStationData cTargetLocalStationData =
                    cMILALIAConfigurationSettingDataCtrl.cLocalStationDataList.Find(data =>
                        data.cUnitCatalogData.DeviceInfo.VendCode == cDetectDeviceData.usVendCode &&
                        data.cUnitCatalogData.DeviceInfo.ProdType == cDetectDeviceData.usProdType &&
                        data.cUnitCatalogData.DeviceInfo.ProdCode == cDetectDeviceData.usProdCode &&
                        data.cUnitCatalogData.DeviceInfo.MajRev == cDetectDeviceData.byteMajRev &&
                        data.cIPAddress.Equals(cDetectDeviceData.cIPAddress));

                // A station counts as a duplicate only when all five fields match, so the same IP
                // address with a different revision falls through to the add path.
                if (cTargetLocalStationData != null)
                {
                    // If the matched station's catalog entry has bIsEIPSupportAndNoModule set,
                    // nothing is added and no message is written, and the method still returns
                    // SUCCESS.
                    if (!(cTargetLocalStationData.cUnitCatalogData.bIsEIPSupportAndNoModule))
                    {
                        //Duplicate unit will not be added
                        uiRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(
                            MILALIAOutWndMessageID.OUTWNDMSGID_00090002, out strMessage, out enCategory);
                        if (SOLNORIAReturnCode.SUCCESS != uiRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        // The adapter shown with the duplicate message is looked up by IP address
                        // alone. If no adapter matches, the result is SYSTEM_ERROR even though the
                        // configuration was not changed.
                        IMNCEIPStationBindingAdapter cDuplicateUnit =
                            cMILALIAConfigurationSettingDataCtrl.cStationBindingAdapterList.FirstOrDefault(data =>
                                data.cIPAddress.Equals(cDetectDeviceData.cIPAddress));
                        if (cDuplicateUnit == null)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        cOutputWindowDataList.Add(
                            new SOLNORIAOutputWindowData(strMessage, enCategory, cDuplicateUnit,
                                cTargetLocalStationData.cIPAddress.ToString(),
                                cTargetLocalStationData.cUnitCatalogData.strUnitName));
                    }
                }
                else
                {
                    // SimpleUnit
                    MILALIAUnitCatalogData cTargetUnitCatalogData = null;
                    // A successful lookup can still return a null catalog entry; that case is
                    // handled below by adding a generic unit.
                    uiRet = cUnitCatalogDataCtrl.GetOneUnitCatalogData(
                        cDetectDeviceData.usVendCode,
                        cDetectDeviceData.usProdType,
                        cDetectDeviceData.usProdCode,
                        cDetectDeviceData.byteMajRev,
                        out cTargetUnitCatalogData);
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    //iListNewRowIndex
                    int iListNewRowIndex = ((IMNCEIPStationBindingAdapter)
                        cStationList.Rows[cStationList.Rows.Count - 1].DataBoundItem).iNo + 1;

                    // The new row number is the iNo of the grid's last row plus one, so a last iNo
                    // of 4 gives 5. With an empty grid, Rows[-1] throws and the result is
                    // SYSTEM_ERROR. A null catalog entry leads to a generic unit with message
                    // 00090004.
                    if (null != cTargetUnitCatalogData)
                    {
                        // Entries without the bIsEIPSupportAndNoModule flag go through
                        // GetInitialChassisUnit to build a module setting before the station is
                        // added.
                        if (!(cTargetUnitCatalogData.bIsEIPSupportAndNoModule))
                        {
                            MILALIAModuleSetting cModuleSetting = null;

                            MILALIAMessageViewer cEIPMessageViewer = new MILALIAMessageViewer(cCoreCtrl);

                            uiRet = GetInitialChassisUnit(
                                cTargetUnitCatalogData,
                                out cModuleSetting,
                                cEIPMessageViewer);

                            // A failed chassis lookup stops the method with SYSTEM_ERROR before
                            // the configuration is touched.
                            if (SOLNORIAReturnCode.SUCCESS != uiRet)
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }
                            else
                            {
                                // A successful lookup that yields no module setting falls back to
                                // a generic unit with message 00090005 instead of failing.
                                if (null != cModuleSetting)
                                {
                                    // The station is inserted at iListNewRowIndex, and the same
                                    // number is used just below as a grid row index to read the
                                    // new station back.
                                    uiRet = cMILALIAConfigurationSettingDataCtrl.AddNewLocalStation(
                                        cTargetUnitCatalogData, cModuleSetting, iListNewRowIndex, cDetectDeviceData.cIPAddress);

                                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                                    {
                                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                                    }
                                    //Added unit
                                    uiRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(
                                        MILALIAOutWndMessageID.OUTWNDMSGID_00090002, out strMessage, out enCategory);
                                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                                    {
                                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                                    }

                                    // Reading this row assumes AddNewLocalStation has already
                                    // bound the new station there; 'as' gives null rather than
                                    // throwing if the bound item has another type.
                                    IMNCEIPStationBindingAdapter cEIPModuleUnit =
                                        cStationList.Rows[iListNewRowIndex].DataBoundItem
                                            as IMNCEIPStationBindingAdapter;

                                    // The message carries the detected IP address and the catalog
                                    // unit name, in that order.
                                    cOutputWindowDataList.Add(
                                        new SOLNORIAOutputWindowData(strMessage, enCategory, cEIPModuleUnit,
                                            cDetectDeviceData.cIPAddress.ToString(),
                                            cTargetUnitCatalogData.strUnitName));
                                }
                                else
                                {
                                    // Generic Unit

                                    // Added unit as GenericUnit
                                    uiRet = AddGenericUnitForDetectDevice(
                                        ref cOutputWindowDataList,
                                        cDetectDeviceData,
                                        iListNewRowIndex,
                                        MILALIAOutWndMessageID.OUTWNDMSGID_00090005);
                                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                                    {
                                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Flagged catalog entries are added with a null module setting, and no
                            // output-window message is added for them.
                            uiRet = cMILALIAConfigurationSettingDataCtrl.AddNewLocalStation(
                                    cTargetUnitCatalogData, null, iListNewRowIndex, cDetectDeviceData.cIPAddress);

                            if (SOLNORIAReturnCode.SUCCESS != uiRet)
                            {
                                return SOLNORIAReturnCode.SYSTEM_ERROR;
                            }
                        }
                    }
                    else
                    {
                        // No corresponding catalog information.

                        // Added unit as GenericUnit
                        uiRet = AddGenericUnitForDetectDevice(
                            ref cOutputWindowDataList,
                            cDetectDeviceData,
                            iListNewRowIndex,
                            MILALIAOutWndMessageID.OUTWNDMSGID_00090004);
                        if (SOLNORIAReturnCode.SUCCESS != uiRet)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                }
            }
            catch
            {
                // Any exception, including index, cast or null-reference errors in the steps
                // above, is reported as SYSTEM_ERROR; the list and configuration may already be
                // partly changed.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // SUCCESS is also returned for the paths that add nothing or write no message.
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// AddGenericUnitForDetectDevice
        /// </summary>
        /// <param name="cOutputWindowDataList"></param>
        /// <param name="cDetectDeviceData"></param>
        /// <param name="iInsertNo"></param>
        /// <param name="uiOutWndMessageID"></param>
        /// <returns></returns>
        private uint AddGenericUnitForDetectDevice(ref List<SOLNORIAOutputWindowData> cOutputWindowDataList, MILALIADetectDeviceData cDetectDeviceData, int iInsertNo, uint uiOutWndMessageID)
        {
            // The caller chooses the message ID, so the same routine reports both "no catalog
            // entry" (00090004) and "no module setting" (00090005).
            try
            {
                if ((cDetectDeviceData == null) || (cOutputWindowDataList == null))
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                uint uiRet = SOLNORIAReturnCode.SUCCESS;

                MILALIAConfigurationSettingDataCtrl cMILALIAConfigurationSettingDataCtrl = (MILALIAConfigurationSettingDataCtrl)cConfigrationSettingDataCtrl;
                MILALIAUnitCatalogDataCtrl cUnitCatalogDataCtrl = ((MILALIACoreCtrl)cCoreCtrl).cProtocolUnitCatalogDataCtrl;

                //GenericUnit
                MILALIAUnitCatalogData cGenericUnitCatalogData = null;
                // Every detected device added through this method gets the one generic catalog
                // entry, whatever its vendor and product codes.
                uiRet = cUnitCatalogDataCtrl.GetGenericUnitCatalogData(out cGenericUnitCatalogData);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // A generic unit is added with no module setting, at the row number the caller
                // computed from the grid.
                uiRet = cMILALIAConfigurationSettingDataCtrl.AddNewLocalStation(
                        cGenericUnitCatalogData, null, iInsertNo, cDetectDeviceData.cIPAddress);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                //Added unit as GenericUnit
                string strMessage = String.Empty;
                SOLNORIAOutputWindowMessageType enCategory
                    = SOLNORIAOutputWindowMessageType.MESSAGE_TYPE_INFORMATION;
                // If the message lookup fails here, the station has already been added, yet the
                // method returns SYSTEM_ERROR.
                uiRet = MILALIAOutWndMessageViewer.GetOutputWindowMessage(uiOutWndMessageID, out strMessage, out enCategory);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // The new station is read back from grid row iInsertNo, which relies on
                // AddNewLocalStation having placed it at that index.
                IMNCEIPStationBindingAdapter cEIPGenericUnit =
                    cStationList.Rows[iInsertNo].DataBoundItem
                        as IMNCEIPStationBindingAdapter;

                // This overload puts the generic unit name before the IP address, the reverse of
                // the other calls. It also passes the detected vendor, product and revision codes
                // and the device's own reported name, so the output shows what was detected next
                // to the generic entry used.
                cOutputWindowDataList.Add(
                    new SOLNORIAOutputWindowData(strMessage, enCategory, cEIPGenericUnit,
                        cGenericUnitCatalogData.strUnitName, cDetectDeviceData.cIPAddress.ToString(),
                        cDetectDeviceData.usVendCode, cDetectDeviceData.usProdType, cDetectDeviceData.usProdCode,
                        cDetectDeviceData.byteMajRev, cDetectDeviceData.strUnitName));
            }
            catch
            {
                // Exceptions become SYSTEM_ERROR, which AddUnitForDetectDevice passes on unchanged
                // as its own result.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        #endregion
    }
}
