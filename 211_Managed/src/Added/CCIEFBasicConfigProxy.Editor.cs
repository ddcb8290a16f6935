// Stand-in for the outside field basic network configuration editor the proxy opens (DoModal)
// and for its check of the configuration data's version: a plain dialog over the editor parameter,
// the stations (number, occupied stations, group) and the link scan setting of each group, edited
// in place. Overwrite (1) keeps the edits, Cancel (0) leaves the parameter as it was. The
// configuration data bytes are carried through unchanged, so every version of them is supported.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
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
            DataGridView stations = Grid(new Point(12, 12), "StNo", "OccupationCnt", "Group");
            foreach (ST_PARAM_NET_BASIC_COMPOSITION station in stConfigParam.stBasicNetSettings)
            {
                stations.Rows[stations.Rows.Add(station.dwStNo, station.dwOccupationCnt, station.dwGroup)].Tag = station;
            }
            DataGridView linkScans = Grid(new Point(12, 190), "Group", "LinkScanMode", "LinkScanTime", "CyclicAnswerWaitTime", "TimeoutRetry");
            foreach (ST_PARAM_NET_BASIC_LINK_SCAN scan in stConfigParam.stLinkScanSettings)
            {
                linkScans.Rows.Add(scan.wGroup, scan.wLinkScanMode, scan.dwLinkScanTime, scan.dwCyclicAnswerWaitTime, scan.dwTimeoutRetry);
            }
            using (Form dialog = new Form())
            {
                Button overwrite = new Button { Text = "Overwrite", Location = new Point(386, 370), Size = new Size(75, 23) };
                Button cancel = new Button { Text = "Cancel", Location = new Point(467, 370), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
                List<uint[]> stationRows = null;
                List<uint[]> scanRows = null;
                overwrite.Click += (s, e) =>
                {
                    stationRows = Rows(stations);
                    scanRows = stationRows == null ? null : Rows(linkScans);
                    if (scanRows != null)
                    {
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                dialog.Text = stMsfParam.szDeviceName;
                dialog.ClientSize = new Size(554, 405);
                dialog.Controls.AddRange(new Control[] { stations, linkScans, overwrite, cancel });
                dialog.AcceptButton = overwrite;
                dialog.CancelButton = cancel;
                dialog.MinimizeBox = dialog.MaximizeBox = false;
                dialog.ShowInTaskbar = false;
                dialog.StartPosition = FormStartPosition.CenterParent;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return ConfigCancel;
                }
                // A station kept from the parameter keeps its other settings (reserved station, IP address).
                List<ST_PARAM_NET_BASIC_COMPOSITION> settings = new List<ST_PARAM_NET_BASIC_COMPOSITION>();
                for (int i = 0; i < stationRows.Count; i++)
                {
                    ST_PARAM_NET_BASIC_COMPOSITION station = stations.Rows[i].Tag as ST_PARAM_NET_BASIC_COMPOSITION ?? new ST_PARAM_NET_BASIC_COMPOSITION();
                    station.dwStNo = stationRows[i][0];
                    station.dwOccupationCnt = stationRows[i][1];
                    station.dwGroup = stationRows[i][2];
                    settings.Add(station);
                }
                stConfigParam.stBasicNetSettings = settings;
                stConfigParam.stLinkScanSettings = scanRows.ConvertAll(v => new ST_PARAM_NET_BASIC_LINK_SCAN
                {
                    wGroup = (ushort)v[0], wLinkScanMode = (ushort)v[1], dwLinkScanTime = v[2], dwCyclicAnswerWaitTime = v[3], dwTimeoutRetry = v[4],
                });
                return ConfigOverwrite;
            }
        }

        /// <summary>Every size and version of the configuration data is supported (result 0): the stand-in keeps the bytes as they are.</summary>
        public void CheckVersionForConfigData(uint dwConfigDataSize, uint dwConfigDataVersion, ref uint dwResult)
        {
            dwResult = 0;
        }

        private static DataGridView Grid(Point location, params string[] columns)
        {
            DataGridView grid = new DataGridView { Location = location, Size = new Size(530, 170), AllowUserToAddRows = true };
            foreach (string column in columns)
            {
                grid.Columns.Add(column, column);
            }
            return grid;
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
                uint[] values = new uint[grid.Columns.Count];
                for (int col = 0; col < values.Length; col++)
                {
                    string text = Convert.ToString(row.Cells[col].Value, CultureInfo.InvariantCulture);
                    if (!uint.TryParse(string.IsNullOrEmpty(text) ? "0" : text, NumberStyles.Integer, CultureInfo.InvariantCulture, out values[col]))
                    {
                        grid.CurrentCell = row.Cells[col];
                        MessageBox.Show(grid.FindForm(), grid.Columns[col].HeaderText, grid.FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return null;
                    }
                }
                rows.Add(values);
            }
            return rows;
        }
    }
}
