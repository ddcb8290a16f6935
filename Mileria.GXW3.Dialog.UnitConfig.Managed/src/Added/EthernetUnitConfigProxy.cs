// Written from its caller (269's Ethernet network composition editor, NetECompositionControl): the
// Ethernet configuration editor parameter, and a stand-in for the outside Ethernet configuration
// editor the proxy opens (DoModal) with its check of the configuration data's version. The
// stand-in is a plain dialog over the connections (one row each: number, protocol, open type,
// fixed buffer, procedure, own and partner port, comment), edited in place. OK (1) keeps the edits
// and writes the configuration data as the connections' numbers and comments, in version 1;
// Cancel (2) leaves the parameter as it was. It supports its own data and none (version 0).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.UnitConfig.Managed
{
    /// <summary>What the Ethernet configuration editor edits: the connections and its configuration data.</summary>
    public class ST_ETHER_CONFIG_EDITOR_PARAM
    {
        public List<ST_PARAM_CONNECTION_SETTING> stConnectionSettings;
        public List<byte> ucConfigData;
        public uint dwConfigDataVersion;
    }

    public class EthernetUnitConfigProxy
    {
        private const int SubWindowOK = 1;
        private const int SubWindowCancel = 2;
        private const uint ConfigDataVersion = 1;

        private static readonly string[] s_Columns =
        {
            "ConnectionNo", "ProtocolType", "OpenType", "FixedBuffSendReceive", "CommunicateStep", "OwnNodePortNo", "OtherEquipPortNo", "Comment",
        };

        /// <summary>Edits the connections of the parameter; 1 (OK) when they are to be written, else 2 (Cancel).</summary>
        public int DoModal(uint dwConfigMode, ST_ETHER_MSF_PARAM stMsfParam, ST_ETHER_CONFIG_EDITOR_PARAM stConfigParam)
        {
            DataGridView grid = ConfigEditorDialog.Grid(new Point(12, 12), new Size(760, 340), s_Columns);
            foreach (ST_PARAM_CONNECTION_SETTING c in stConfigParam.stConnectionSettings)
            {
                grid.Rows[grid.Rows.Add(c.dwConnectionNo, c.wProtocolType, c.wOpenType, c.wFixedBuffSendReceive, c.wCommunicateStep, c.dwOwnNodePortNo, c.dwOtherEquipPortNo, c.szComment)].Tag = c;
            }
            List<ST_PARAM_CONNECTION_SETTING> connections = null;
            if (!ConfigEditorDialog.Show(stMsfParam.szDeviceName, new Size(784, 397), "OK", () => (connections = Connections(grid)) != null, grid))
            {
                return SubWindowCancel;
            }
            stConfigParam.stConnectionSettings = connections;
            stConfigParam.ucConfigData = ConfigData(connections);
            stConfigParam.dwConfigDataVersion = ConfigDataVersion;
            return SubWindowOK;
        }
        /// <summary>0 for no data (version 0) or the stand-in's own version, else 1 (unsupported).</summary>
        public void CheckVersionForConfigData(uint dwConfigDataSize, uint dwConfigDataVersion, ref uint dwResult)
        {
            dwResult = (dwConfigDataSize == 0 && dwConfigDataVersion == 0) || dwConfigDataVersion == ConfigDataVersion ? 0u : 1u;
        }

        /// <summary>The connections' numbers and comments, in row order.</summary>
        private static List<byte> ConfigData(List<ST_PARAM_CONNECTION_SETTING> connections)
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8))
            {
                writer.Write(connections.Count);
                foreach (ST_PARAM_CONNECTION_SETTING c in connections)
                {
                    writer.Write(c.dwConnectionNo);
                    writer.Write(c.wProtocolType);
                    writer.Write(c.wOpenType);
                    writer.Write(c.wFixedBuffSendReceive);
                    writer.Write(c.wCommunicateStep);
                    writer.Write(c.dwOwnNodePortNo);
                    writer.Write(c.dwOtherEquipPortNo);
                    writer.Write(c.szComment ?? "");
                }
                writer.Flush();
                return new List<byte>(stream.ToArray());
            }
        }

        /// <summary>The grid's connections (a row kept from the parameter keeps its other settings); null, with a message, when a cell is no number.</summary>
        private static List<ST_PARAM_CONNECTION_SETTING> Connections(DataGridView grid)
        {
            List<ST_PARAM_CONNECTION_SETTING> connections = new List<ST_PARAM_CONNECTION_SETTING>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                uint[] values = ConfigEditorDialog.Numbers(row, s_Columns.Length - 1);
                if (values == null)
                {
                    return null;
                }
                ST_PARAM_CONNECTION_SETTING c = row.Tag as ST_PARAM_CONNECTION_SETTING ?? new ST_PARAM_CONNECTION_SETTING();
                c.dwConnectionNo = values[0];
                c.wProtocolType = (ushort)values[1];
                c.wOpenType = (ushort)values[2];
                c.wFixedBuffSendReceive = (ushort)values[3];
                c.wCommunicateStep = (ushort)values[4];
                c.dwOwnNodePortNo = values[5];
                c.dwOtherEquipPortNo = values[6];
                c.szComment = Convert.ToString(row.Cells[s_Columns.Length - 1].Value, CultureInfo.InvariantCulture) ?? "";
                connections.Add(c);
            }
            return connections;
        }
    }
}
