using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel
{
    /// <summary>One value the label/device area adjustment may change.</summary>
    public interface IAdjustItemData<T>
    {
        T Value { get; set; }
    }

    /// <summary>One device of a device area: its code, name, points and latch ranges.</summary>
    public interface IDeviceData
    {
        UInt32 DeviceCode { get; set; }
        String DeviceName { get; set; }
        IAdjustItemData<UInt32> DevicePointItem { get; }
        Double InputUnit { get; set; }
        UInt32 LotPoint { get; set; }
        UInt16 Radix { get; set; }
        IList<ILatchDeviceData> LatchDetaiItemList { get; }
    }

    /// <summary>The devices of one area (high or low) with the area's size and point totals.</summary>
    public interface IDeviceDataCollection
    {
        IAdjustItemData<UInt64> DeviceAreaSizeItem { get; }
        IAdjustItemData<UInt64> TotalDevicePointSizeItem { get; }
        IAdjustItemData<UInt64> TotalLatchDevicePointSizeItem { get; }
        IList<IDeviceData> DeviceDetailItemList { get; }
    }

    /// <summary>Result of an automatic label area adjustment.</summary>
    public class ST_AUTO_ADJUST_RESULT_DATA
    {
        /// <summary>The area was increased (false: decreased).</summary>
        public bool bIncreaseType;
        /// <summary>The adjustment went beyond the threshold.</summary>
        public bool bExceedThreshould;
    }
}
