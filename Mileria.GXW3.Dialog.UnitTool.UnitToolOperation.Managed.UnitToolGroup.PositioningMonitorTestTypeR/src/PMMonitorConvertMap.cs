using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// The monitors' value conversions (not in the first commit; written from PMConvert and
    /// PMMonitoringData, which read it): for every monitor grid, per cell, the conversion of the
    /// read value (ConvertMap) and the address of the unit setting it depends on (AddressMap), and
    /// the conversion lists (ConvertTable). The definitions themselves are not in the first commit,
    /// so in this plainest form every cell is shown as read: no conversion, no unit address.
    /// </summary>
    internal static class PMMonitorConvertMap
    {
        /// <summary>The kinds of conversion, numbered as PMConvert's ranges order them: values
        /// with a unit (01 to 03), numbers (from 03), value texts (04 to 25; 26 ends them).</summary>
        public enum ConvertType
        {
            None = 0,
            ValueToString01 = 1,
            ValueToNumber03 = 3,
            ValueToString04 = 4,
            ValueToString13 = 13,
            ValueToString26 = 26
        }

        /// <summary>One entry of a conversion list: the value, its decimal shift and its text.</summary>
        public struct ST_CONVERT
        {
            public int value;
            public int scale;
            public GXW3StringID str;
        }

        /// <summary>The conversion list of one kind.</summary>
        public struct ST_CONV_DEFINE
        {
            public ConvertType key;
            public ST_CONVERT[] convList;
        }

        public static readonly ST_CONV_DEFINE[] ConvertTable = new ST_CONV_DEFINE[0];

        public static readonly string[,] OperationMonitorAddressMap = NoAddresses(PMMonitorAddressMap.OperationMonitorAddressMap);
        public static readonly ConvertType[,] OperationMonitorConvertMap = new ConvertType[PMMonitorAddressMap.OperationMonitorAddressMap.GetLength(0), PMMonitorAddressMap.OperationMonitorAddressMap.GetLength(1)];

        public static readonly string[,] OperationMonitorAxisAddressMap = NoAddresses(PMMonitorAddressMap.OperationMonitorAxisAddressMap);
        public static readonly ConvertType[,] OperationMonitorAxisConvertMap = new ConvertType[PMMonitorAddressMap.OperationMonitorAxisAddressMap.GetLength(0), PMMonitorAddressMap.OperationMonitorAxisAddressMap.GetLength(1)];

        public static readonly string[,] OperationMonitorSpeedPositionControlAddressMap = NoAddresses(PMMonitorAddressMap.OperationMonitorSpeedPositionControlAddressMap);
        public static readonly ConvertType[,] OperationMonitorSpeedPositionControlConvertMap = new ConvertType[PMMonitorAddressMap.OperationMonitorSpeedPositionControlAddressMap.GetLength(0), PMMonitorAddressMap.OperationMonitorSpeedPositionControlAddressMap.GetLength(1)];

        public static readonly string[,] OperationMonitorPositionSpeedControlAddressMap = NoAddresses(PMMonitorAddressMap.OperationMonitorPositionSpeedControlAddressMap);
        public static readonly ConvertType[,] OperationMonitorPositionSpeedControlConvertMap = new ConvertType[PMMonitorAddressMap.OperationMonitorPositionSpeedControlAddressMap.GetLength(0), PMMonitorAddressMap.OperationMonitorPositionSpeedControlAddressMap.GetLength(1)];

        public static readonly string[,] OperationMonitorHomingAddressMap = NoAddresses(PMMonitorAddressMap.OperationMonitorHomingAddressMap);
        public static readonly ConvertType[,] OperationMonitorHomingConvertMap = new ConvertType[PMMonitorAddressMap.OperationMonitorHomingAddressMap.GetLength(0), PMMonitorAddressMap.OperationMonitorHomingAddressMap.GetLength(1)];

        public static readonly string[,] OperationMonitorJOGAddressMap = NoAddresses(PMMonitorAddressMap.OperationMonitorJOGAddressMap);
        public static readonly ConvertType[,] OperationMonitorJOGConvertMap = new ConvertType[PMMonitorAddressMap.OperationMonitorJOGAddressMap.GetLength(0), PMMonitorAddressMap.OperationMonitorJOGAddressMap.GetLength(1)];

        public static readonly string[,] StartHistoryAddressMap = NoAddresses(PMMonitorAddressMap.StartHistoryAddressMap);
        public static readonly ConvertType[,] StartHistoryConvertMap = new ConvertType[PMMonitorAddressMap.StartHistoryAddressMap.GetLength(0), PMMonitorAddressMap.StartHistoryAddressMap.GetLength(1)];

        public static readonly string[,] ErrorHistoryAddressMap = NoAddresses(PMMonitorAddressMap.ErrorHistoryAddressMap);
        public static readonly ConvertType[,] ErrorHistoryConvertMap = new ConvertType[PMMonitorAddressMap.ErrorHistoryAddressMap.GetLength(0), PMMonitorAddressMap.ErrorHistoryAddressMap.GetLength(1)];

        public static readonly string[,] WarningHistoryAddressMap = NoAddresses(PMMonitorAddressMap.WarningHistoryAddressMap);
        public static readonly ConvertType[,] WarningHistoryConvertMap = new ConvertType[PMMonitorAddressMap.WarningHistoryAddressMap.GetLength(0), PMMonitorAddressMap.WarningHistoryAddressMap.GetLength(1)];

        public static readonly string[,] TestMonitorAddressMap = NoAddresses(PMTestAddressMap.OperationMonitorAxisAddressMap);
        public static readonly ConvertType[,] TestMonitorConvertMap = new ConvertType[PMTestAddressMap.OperationMonitorAxisAddressMap.GetLength(0), PMTestAddressMap.OperationMonitorAxisAddressMap.GetLength(1)];

        /// <summary>A map of the monitor map's shape with no address in any cell.</summary>
        private static string[,] NoAddresses(string[,] shape)
        {
            string[,] map = new string[shape.GetLength(0), shape.GetLength(1)];
            for (int i = 0; i < map.GetLength(0); i++)
            {
                for (int j = 0; j < map.GetLength(1); j++)
                {
                    map[i, j] = string.Empty;
                }
            }
            return map;
        }
    }
}
