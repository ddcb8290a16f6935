// The part of the stand-ins for the outside IE field and IE nexus network configuration editors
// that edits a network composition list: a plain dialog over its stations (station number, station
// type, RX/RY and RWw/RWr points), edited in place; a station kept from the list keeps its other
// settings. The lists handed back are new objects, so the editors' undo records keep the old ones.
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.UnitConfig.Managed
{
    internal static class CompositionListEditor
    {
        /// <summary>The edited stations; null when the dialog was cancelled.</summary>
        internal static List<ST_PARAM_NETCCOMPOSITION> Edit(string title, List<ST_PARAM_NETCCOMPOSITION> list)
        {
            DataGridView stations = ConfigEditorDialog.Grid(new Point(12, 12), new Size(530, 250), new[] { "StNo", "StationType", "RXPoint", "RWwPoint" });
            foreach (ST_PARAM_NETCCOMPOSITION station in list)
            {
                stations.Rows[stations.Rows.Add(station.dwStNo, station.dwStationType, station.dwRXPoint, station.dwRWwPoint)].Tag = station;
            }
            List<ST_PARAM_NETCCOMPOSITION> edited = null;
            System.Func<bool> accept = () =>
            {
                List<ST_PARAM_NETCCOMPOSITION> rows = new List<ST_PARAM_NETCCOMPOSITION>();
                foreach (DataGridViewRow row in stations.Rows)
                {
                    if (row.IsNewRow)
                    {
                        continue;
                    }
                    uint[] v = ConfigEditorDialog.Numbers(row, 4);
                    if (v == null)
                    {
                        return false;
                    }
                    ST_PARAM_NETCCOMPOSITION station = row.Tag is ST_PARAM_NETCCOMPOSITION old ? Copy(old) : new ST_PARAM_NETCCOMPOSITION();
                    station.dwStNo = v[0];
                    station.dwStationType = v[1];
                    station.dwRXPoint = station.dwLocalRYPoint = v[2];
                    station.dwRWwPoint = station.dwRWrPoint = v[3];
                    rows.Add(station);
                }
                edited = rows;
                return true;
            };
            return ConfigEditorDialog.Show(title, new Size(554, 310), "OK", accept, stations) ? edited : null;
        }

        /// <summary>A copy of the object's fields (lists shared).</summary>
        internal static T Copy<T>(T source) where T : new()
        {
            T copy = new T();
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                field.SetValue(copy, field.GetValue(source));
            }
            return copy;
        }
    }
}
