// Written from its caller (269's master unit network composition editor, NetCCLinkControl): a
// stand-in for the outside configuration editor of the master unit's network, with its check of the
// configuration data's version. The stand-in is a plain dialog over the stations (one row each:
// station number, type, version, occupied stations, extended cyclic setting, reserved station),
// edited in place. Overwrite (1) keeps the edits and writes the configuration data as the stations'
// numbers in its own version; Cancel (0) leaves the parameter as it was. Data in another version is
// unsupported (1), none (version 0, no bytes) is supported.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.UnitConfig.Managed
{
    /// <summary>The versions of the master unit network's configuration data.</summary>
    public class ST_CCLINK_CONFIG_PARAM
    {
        public enum DefConfigSetVersions : uint
        {
            TOOL_CONTROLLER_CONFIGSET_INIT_VERSION = 0,
            TOOL_CONTROLLER_CONFIGSET_VERSION = 1,
        }
    }

    public class CCLinkUnitConfigProxy
    {
        private const int ConfigCancel = 0;
        private const int ConfigOverwrite = 1;
        private static readonly string[] s_Columns = { "StationNo", "StationType", "Version", "OccupationCount", "CyclicEX", "ReserveStation" };

        /// <summary>Edits the stations of the parameter; Overwrite (1) when they are to be written, else Cancel (0).</summary>
        public int DoModal(uint itemId, ST_CCLINK_CONFIG_EDITOR_PARAM stParam)
        {
            DataGridView stations = ConfigEditorDialog.Grid(new Point(12, 12), new Size(560, 250), s_Columns);
            foreach (ST_PARAM_NETCCLINKSETTING s in stParam.stMsfParam.stNetCCLinkSetting)
            {
                stations.Rows[stations.Rows.Add(s.dwStationNo, s.dwStationType, s.dwVersion, s.dwOccupationCount, s.dwCyclicEX, s.dwReserveStation)].Tag = s;
            }
            List<ST_PARAM_NETCCLINKSETTING> settings = null;
            System.Func<bool> accept = () =>
            {
                List<ST_PARAM_NETCCLINKSETTING> rows = new List<ST_PARAM_NETCCLINKSETTING>();
                foreach (DataGridViewRow row in stations.Rows)
                {
                    if (row.IsNewRow)
                    {
                        continue;
                    }
                    uint[] v = ConfigEditorDialog.Numbers(row, s_Columns.Length);
                    if (v == null)
                    {
                        return false;
                    }
                    // A new object a row, so the editor's undo record keeps the stations it had.
                    ST_PARAM_NETCCLINKSETTING old = row.Tag as ST_PARAM_NETCCLINKSETTING;
                    ST_PARAM_NETCCLINKSETTING s = new ST_PARAM_NETCCLINKSETTING();
                    if (old != null)
                    {
                        foreach (System.Reflection.FieldInfo field in typeof(ST_PARAM_NETCCLINKSETTING).GetFields())
                        {
                            field.SetValue(s, field.GetValue(old));
                        }
                    }
                    s.dwStationNo = v[0];
                    s.dwStationType = v[1];
                    s.dwVersion = v[2];
                    s.dwOccupationCount = v[3];
                    s.dwCyclicEX = v[4];
                    s.dwReserveStation = v[5];
                    rows.Add(s);
                }
                settings = rows;
                return true;
            };
            if (!ConfigEditorDialog.Show(stParam.stMsfParam.szDeviceName, new Size(584, 310), "Overwrite", accept, stations))
            {
                return ConfigCancel;
            }
            stParam.stMsfParam.stNetCCLinkSetting = settings;
            stParam.stMsfParam.dwTotalUnitCount = (uint)settings.Count;
            stParam.ucConfigData = ConfigData(settings);
            stParam.dwConfigDataVersion = (uint)ST_CCLINK_CONFIG_PARAM.DefConfigSetVersions.TOOL_CONTROLLER_CONFIGSET_VERSION;
            return ConfigOverwrite;
        }

        /// <summary>0 for no data (version 0) or the stand-in's own version, else 1 (unsupported).</summary>
        public void CheckVersionForConfigData(List<byte> ucConfigData, uint dwConfigDataVersion, ref uint dwResult)
        {
            bool none = ucConfigData.Count == 0 && dwConfigDataVersion == (uint)ST_CCLINK_CONFIG_PARAM.DefConfigSetVersions.TOOL_CONTROLLER_CONFIGSET_INIT_VERSION;
            dwResult = none || dwConfigDataVersion == (uint)ST_CCLINK_CONFIG_PARAM.DefConfigSetVersions.TOOL_CONTROLLER_CONFIGSET_VERSION ? 0u : 1u;
        }

        /// <summary>The stations' count and numbers, in row order.</summary>
        private static List<byte> ConfigData(List<ST_PARAM_NETCCLINKSETTING> settings)
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(settings.Count);
                foreach (ST_PARAM_NETCCLINKSETTING s in settings)
                {
                    writer.Write(s.dwStationNo);
                    writer.Write(s.dwStationType);
                    writer.Write(s.dwOccupationCount);
                }
                writer.Flush();
                return new List<byte>(stream.ToArray());
            }
        }
    }
}
