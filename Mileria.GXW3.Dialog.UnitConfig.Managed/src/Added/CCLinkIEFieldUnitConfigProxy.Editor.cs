// Stand-in for the outside IE field network configuration editor the proxy opens (DoModal),
// its check of the configuration data's version and its printout table: the stations of the
// composition list edited in place (CompositionListEditor). OverWrite (6) hands back a copy with
// the edits, Cancel (2) leaves the parameter as it was. The configuration data bytes are carried through unchanged, so every version is supported.
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.UnitConfig.Managed
{
    public partial class CCLinkIEFieldUnitConfigProxy
    {
        public int DoModal(ST_CCIEF_MSF_PARAM inParam, List<byte> inConfigData, out ST_CCIEF_MSF_PARAM outParam, out List<byte> outConfigData, ulong elementId)
        {
            outParam = inParam;
            outConfigData = inConfigData;
            List<ST_PARAM_NETCCOMPOSITION> list = CompositionListEditor.Edit(inParam.sName, inParam.stNetCompositionList);
            if (list == null)
            {
                return Cancel;
            }
            outParam = CompositionListEditor.Copy(inParam);
            outParam.stNetCompositionList = list;
            outParam.stLinkRefreshList = new List<ST_PARAM_LINKREFLESH_SETTING>(inParam.stLinkRefreshList);
            outConfigData = new List<byte>(inConfigData);
            return OverWrite;
        }

        /// <summary>Every size and version of the configuration data is supported (Success): the stand-in keeps the bytes as they are.</summary>
        public void CheckVersionForConfigData(uint dwConfigDataSize, uint dwConfigDataVersion, ref uint dwResult)
        {
            dwResult = CCLinkIEFieldVersionCheck.Success;
        }

        /// <summary>
        /// The printout's table: two header rows, then a row of 21 columns a station (its number in
        /// the list, name, station number, type, RX/RY and RWw/RWr points with their first and last
        /// numbers in hexadecimal, the refresh columns left to the editor, reserved station, pairing,
        /// synchronization, comment). The options list names the network and station numbers.
        /// </summary>
        public bool GetConfigDataForPrint(ST_CCIEF_MSF_PARAM param, List<byte> configData, out List<string> tableCtrl, out List<List<string>> tableItem, out bool displayRefreshDevice)
        {
            tableCtrl = new List<string> { "NetworkNo " + param.dwNetworkNo, "StationNo " + param.dwStationNo };
            displayRefreshDevice = param.stLinkRefreshList.Count > 0;
            string[] header = { "", "No.", "Name", "StNo", "Type", "RX/RY", "Start", "End", "RWw/RWr", "Start", "End", "RX", "RY", "RWw", "RWr", "Reserved", "Pairing", "Sync", "", "Comment", "" };
            tableItem = new List<List<string>> { new List<string>(header), new List<string>(header) };
            int number = 0;
            foreach (ST_PARAM_NETCCOMPOSITION station in param.stNetCompositionList)
            {
                number++;
                tableItem.Add(new List<string>
                {
                    "", number.ToString(), station.szUnitName ?? "", station.dwStNo.ToString(), station.dwStationType.ToString(),
                    station.dwRXPoint.ToString(), Range(station.dwMasterRcvRXAddress, station.dwRXPoint, true), Range(station.dwMasterRcvRXAddress, station.dwRXPoint, false),
                    station.dwRWwPoint.ToString(), Range(station.dwRWwAddress, station.dwRWwPoint, true), Range(station.dwRWwAddress, station.dwRWwPoint, false),
                    "", "", "", "", station.dwReserveSt.ToString(), station.dwPairing.ToString(), station.dwSyncSetting.ToString(), "", station.szComment ?? "", "",
                });
            }
            return true;
        }

        private static string Range(uint start, uint points, bool first)
        {
            return points == 0 ? "" : (first ? start : start + points - 1).ToString("X");
        }
    }
}
