/*
 * Checks that the field network composition editor shows a stored station's link range together
 * with its computed last device number. PutWindowInfo registers three-item window information
 * under the unit name FieldUnit. The test then builds a unit element with that name holding one
 * station, and NetCCompositionControl reads both in InitializeControl. FindGrid finds the editor's
 * grid among its child controls so the test can read the shown cell texts.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Native;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Xunit;
using Db = Mileria.GXW3.Entity.Native.Database;

namespace Parameter.Tests
{
    /// <summary>The field network composition editor (269, NetCCompositionControl).</summary>
    public class NetCCompositionTests
    {
        /// <summary>
        /// Constructing ParameterDataServiceTests once ties this class to whatever shared setup
        /// that constructor performs.
        /// </summary>
        static NetCCompositionTests()
        {
            new ParameterDataServiceTests();
        }

        // A window info column: its content type (1 combo, 3 decimal, 4 hex) and, for a range
        // column, its calculation group and which of points (1), first (2) or last (3) it holds.
        static ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO Column(int type, int group = 0, int change = 0)
        {
            // Each call starts from a new row reset by Clear; only the content type, the patterns,
            // the calculation settings and the format are set after it.
            var row = new ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO();
            row.Clear();
            row.iGridContType = type;
            row.iMaskPattern = 3;
            row.iDspPattern = 15;
            // A column takes part in a calculation only when it has a group: group 0 gives calc
            // type 0, and any other group gives calc type 1.
            row.iCalcType = group == 0 ? 0 : 1;
            row.iCalcGroup = group;
            row.iChangeItemID = change;
            // Hex columns use the .NET format X4, four upper-case hex digits, so 0x100 shows as
            // 0100 and 0x10F as 010F.
            row.szStrFormat = type == 4 ? "X4" : "";
            return row;
        }

        static ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM Item(uint id, uint node, int type, List<ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO> rows)
        {
            var item = new ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM();
            item.Clear();
            item.dwItemID = id;
            item.dwNodeID = node;
            // Every item names MNET_StationNo as its station number node, which the test stores as
            // 0.
            item.dwStaNoNodeID = NID.MNET_StationNo;
            item.iControlType = type;
            item.stSetItemData = rows;
            return item;
        }

        // The window's three items: the station count box, the display item combo and the grid,
        // whose LB/LW ranges (two units) compute their last number from the first and the points.
        static void PutWindowInfo()
        {
            var count = Column(3);
            count.iSubInfo2 = 64;
            count.szDefaultValue = "1";
            var display = Column(1);
            display.szDefaultValue = "0";
            // The display combo gets four entries, with IDs 0 to 3, named View 0 to View 3.
            for (uint i = 0; i < 4; i++)
            {
                display.stItemComboInfo.Add(new ST_PARAM_WNDINFO_COMBO { dwItemID = i, szItemName = "View " + i });
            }
            var grid = new List<ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO> { Column(3), Column(1) };
            // Groups 0x1001 to 0x1004 each add a points column, a first column and a last column,
            // filling grid columns 2 to 13 after the decimal and combo columns at 0 and 1; the
            // first group's columns 2, 3 and 4 are the ones the test reads.
            for (int group = 0x1001; group <= 0x1004; group++)
            {
                grid.Add(Column(3, group, 1));
                grid.Add(Column(4, group, 2));
                grid.Add(Column(4, group, 3));
            }
            while (grid.Count < 43)
            {
                grid.Add(Column(3));
            }
            var items = new List<ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM>
            {
                Item(NID.MNET_NETCC_SETCOUNT, NID.MNET_TotalSlaveNum, 1, new List<ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO> { count }),
                Item(NID.MNET_TYPE_DISPLAYINFO, 0, 3, new List<ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO> { display }),
                Item(NID.MNET_COMPOSITION_INFO_SET, NID.MNET_Composition_Setting, 2, grid),
            };
            // The common information list is empty; the composition information is keyed with
            // FieldUnit twice, the same string later written to the element's UnitName and
            // ModuleKindStr.
            ParameterDataEngine.Put(null, "GetWndInfo_NetCCompositionCommon", new List<ST_PARAM_WNDINFO_NETCCOMPOSITION_COMMON>());
            ParameterDataEngine.Put(null, "GetWndInfo_NetCComposition",
                new object[] { new List<ST_PARAM_WNDINFO_NETCCOMPOSITION_TITLE_ITEM>(), items }, "FieldUnit", "FieldUnit");
        }

        static void SetUInteger(IParameterInfo unit, uint node, uint value)
        {
            var data = new CGCParam_IntermediateParam_UInteger();
            data.SetUInteger(value);
            unit.SetParameterData(node, data);
        }

        /// <summary>
        /// Searches the control tree depth first and returns the first grid found among a control's
        /// children or their descendants, in Controls order, or null when there is none.
        /// </summary>
        static C1FlexGrid FindGrid(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                var grid = child as C1FlexGrid ?? FindGrid(child);
                if (grid != null)
                {
                    return grid;
                }
            }
            return null;
        }

        // A stored station's first link relay and points show with the last number they give
        // (16 points from 100 end at 10F), in the first unit's LB columns of the station's row.
        [Fact]
        public void Stored_station_shows_the_last_link_device_its_range_gives()
        {
            PutWindowInfo();
            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.CommonOption, "CommonOption", project);
                var unit = (IParameterInfo)provider.CreateElement(Types.ParameterMELSECNETUnitInfo, "Unit", project);
                ulong id = ((IElement)unit).Id;
                Db.SetValue(Db.Get(id), "UnitName", "FieldUnit");
                Db.SetValue(Db.Get(id), "ModuleKindStr", "FieldUnit");
                Db.SetValue(Db.Get(id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));
                SetUInteger(unit, NID.MNET_TotalSlaveNum, 1);
                SetUInteger(unit, NID.MNET_StationNo, 0);
                unit.SetParameterData(NID.MNET_StaUnitSecure, new CGCParam_IntermediateParam_Bool());
                var stations = new CGCParam_IntermediateParam_NetCComposition();
                // Stores one station, number 1, with 16 LB points starting at 0x100; the last
                // number is first plus points minus one, so 0x100 + 16 - 1 = 0x10F.
                stations.AddStaInfo(new ST_PARAM_NETCCOMPOSITION { dwStNo = 1, dwLB1Point = 16, dwLB1Address = 0x100 });
                unit.SetParameterData(NID.MNET_Composition_Setting, stations);

                using (var editor = new NetCCompositionControl(EventTransfer.Instance))
                {
                    Assert.True(editor.InitializeControl(id, "", 1, 1));

                    var grid = FindGrid(editor);
                    // The test expects station 1 on grid row 4; its three cells hold the points in
                    // decimal and the first and last numbers in X4 hex, joined with spaces.
                    Assert.Equal("16 0100 010F", grid[4, 2] + " " + grid[4, 3] + " " + grid[4, 4]);
                }
            }
        }
    }
}
