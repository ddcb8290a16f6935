// Missing from this assembly's files: the grid positions the routing editor (RoutingControl,
// RoutingItemInfo, RoutingItemController and its print) uses. Its grid has two fixed header rows
// and five columns: No, relay station network number, relay station code, the arrow and the
// destination (transfer) network number (RoutingControl.BuildForm; RoutingItemInfo restores
// columns 1, 2 and 4).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>The parts editors' grid positions, per editor.</summary>
    public partial class PartParameterWorkGrid
    {
        /// <summary>The first record's grid row: rows 0 and 1 are the header.</summary>
        public const int BASE_ROW_INDEX = 2;

        /// <summary>The routing grid's input columns.</summary>
        public enum RoutingColIndexBase
        {
            RELAY_STATION_NETWORK_NO = 1,
            RELAY_STATION_CODE = 2,
            TRANSFER_STATION_NETWORK_NO = 4,
        }

        /// <summary>The routing grid's columns that are never edited: the No column and the arrow.</summary>
        public enum RoutingColIndexEditControl
        {
            INDICATOR = 0,
            ERROR = 3,
        }

        /// <summary>
        /// A routing record's fields in registration order, as an input error names them
        /// (ST_PARAM_CHECKRESULT.dwSubInfo2); non-zero, as RoutingItemInfo.IsError sums them.
        /// </summary>
        public enum RoutingColIndexRegist
        {
            RELAY_STATION_NETWORK_NO = 1,
            RELAY_STATION_CODE = 2,
            TRANSFER_STATION_NETWORK_NO = 3,
        }
    }

    public partial class RoutingControl
    {
        /// <summary>The routing grid's columns.</summary>
        private enum ColumnPos
        {
            No = 0,
            RelayStationNetworkNo = PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_NETWORK_NO,
            RelayStationCode = PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_CODE,
            Arrow = PartParameterWorkGrid.RoutingColIndexEditControl.ERROR,
            DestinationStation = PartParameterWorkGrid.RoutingColIndexBase.TRANSFER_STATION_NETWORK_NO,
        }
    }

    public partial class RoutingItemInfo
    {
        /// <summary>The first record's grid row.</summary>
        public const int GridStartRow = PartParameterWorkGrid.BASE_ROW_INDEX;
    }

    /// <summary>
    /// The routing controller's and its print's names for the grid's first, middle and last input
    /// columns (the whole input span when restoring defaults, the column a printed row is tested on).
    /// </summary>
    public enum eColumnInfo
    {
        WARNING_COUNT = PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_NETWORK_NO,
        WARNING_CYCLE = PartParameterWorkGrid.RoutingColIndexBase.RELAY_STATION_CODE,
        ENTER_TARGET_SCAN = PartParameterWorkGrid.RoutingColIndexBase.TRANSFER_STATION_NETWORK_NO,
    }

    /// <summary>The input error (dwSubInfo2) each of those columns answers to.</summary>
    public enum eErrorDetailInfo : uint
    {
        WARNING_COUNT = PartParameterWorkGrid.RoutingColIndexRegist.RELAY_STATION_NETWORK_NO,
        WARNING_CYCLE = PartParameterWorkGrid.RoutingColIndexRegist.RELAY_STATION_CODE,
        INPUT_TARGET_SCAN = PartParameterWorkGrid.RoutingColIndexRegist.TRANSFER_STATION_NETWORK_NO,
    }
}
