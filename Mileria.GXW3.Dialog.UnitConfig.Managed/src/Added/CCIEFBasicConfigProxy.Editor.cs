// Stand-in for the outside field basic network configuration editor the proxy opens (DoModal)
// and for its check of the configuration data's version: a plain dialog over the editor parameter,
// the stations (number, occupied stations, group) and the link scan setting of each group, edited
// in place. Overwrite (1) keeps the edits, Cancel (0) leaves the parameter as it was. The
// configuration data bytes are carried through unchanged, so every version of them is supported.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.UnitConfig.Managed
{
    public partial class CCIEFBasicConfigProxy
    {
        private const int ConfigCancel = 0;
        private const int ConfigOverwrite = 1;

        /// <summary>Edits the stations and link scans of the parameter; 1 when they are to be written, else 0.</summary>
        public int DoModal(ST_CCIEF_BASIC_MSF_PARAM stMsfParam, ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM stConfigParam)
        {
            DataGridView stations = ConfigEditorDialog.Grid(new Point(12, 12), new Size(530, 170), new[] { "StNo", "OccupationCnt", "Group" });
            foreach (ST_PARAM_NET_BASIC_COMPOSITION station in stConfigParam.stBasicNetSettings)
            {
                stations.Rows[stations.Rows.Add(station.dwStNo, station.dwOccupationCnt, station.dwGroup)].Tag = station;
            }
            DataGridView linkScans = ConfigEditorDialog.Grid(new Point(12, 190), new Size(530, 170), new[] { "Group", "LinkScanMode", "LinkScanTime", "CyclicAnswerWaitTime", "TimeoutRetry" });
            foreach (ST_PARAM_NET_BASIC_LINK_SCAN scan in stConfigParam.stLinkScanSettings)
            {
                linkScans.Rows.Add(scan.wGroup, scan.wLinkScanMode, scan.dwLinkScanTime, scan.dwCyclicAnswerWaitTime, scan.dwTimeoutRetry);
            }
            List<ST_PARAM_NET_BASIC_COMPOSITION> settings = null;
            List<uint[]> scanRows = null;
            Func<bool> accept = () =>
            {
                List<uint[]> stationRows = Rows(stations);
                scanRows = stationRows == null ? null : Rows(linkScans);
                if (scanRows == null)
                {
                    return false;
                }
                // A station kept from the parameter keeps its other settings (reserved station, IP address).
                settings = new List<ST_PARAM_NET_BASIC_COMPOSITION>();
                for (int i = 0; i < stationRows.Count; i++)
                {
                    ST_PARAM_NET_BASIC_COMPOSITION station = stations.Rows[i].Tag as ST_PARAM_NET_BASIC_COMPOSITION ?? new ST_PARAM_NET_BASIC_COMPOSITION();
                    station.dwStNo = stationRows[i][0];
                    station.dwOccupationCnt = stationRows[i][1];
                    station.dwGroup = stationRows[i][2];
                    settings.Add(station);
                }
                return true;
            };
            if (!ConfigEditorDialog.Show(stMsfParam.szDeviceName, new Size(554, 405), "Overwrite", accept, stations, linkScans))
            {
                return ConfigCancel;
            }
            stConfigParam.stBasicNetSettings = settings;
            stConfigParam.stLinkScanSettings = scanRows.ConvertAll(v => new ST_PARAM_NET_BASIC_LINK_SCAN
            {
                wGroup = (ushort)v[0], wLinkScanMode = (ushort)v[1], dwLinkScanTime = v[2], dwCyclicAnswerWaitTime = v[3], dwTimeoutRetry = v[4],
            });
            return ConfigOverwrite;
        }

        /// <summary>Every size and version of the configuration data is supported (result 0): the stand-in keeps the bytes as they are.</summary>
        public void CheckVersionForConfigData(uint dwConfigDataSize, uint dwConfigDataVersion, ref uint dwResult)
        {
            dwResult = 0;
        }

        /// <summary>The grid's rows as numbers (an empty cell is 0); null, with a message, when a cell is no number.</summary>
        private static List<uint[]> Rows(DataGridView grid)
        {
            List<uint[]> rows = new List<uint[]>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                uint[] values = ConfigEditorDialog.Numbers(row, grid.Columns.Count);
                if (values == null)
                {
                    return null;
                }
                rows.Add(values);
            }
            return rows;
        }
    }
}
