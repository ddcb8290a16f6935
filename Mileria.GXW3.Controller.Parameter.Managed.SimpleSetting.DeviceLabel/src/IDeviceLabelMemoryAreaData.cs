using System;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel
{
    /// <summary>
    /// DeviceLabelMemoryAreaData interface definition file
    /// </summary>
    /// <seealso cref="Mileria.GXW3.ServiceBus.Managed.IService"/>
    public interface IDeviceLabelMemoryAreaData
    {
        /// <summary>
        /// The latch label area type item
        /// </summary>
        IAdjustItemData<UInt32> LatchLabelAreaTypeItem { get; }
        /// <summary>
        /// The label use device area type item
        /// </summary>
        IAdjustItemData<UInt32> LabelUseDeviceAreaTypeItem { get; }
        /// <summary>
        /// The label data item collection
        /// </summary>
        ILabelDataCollection LabelDataItemCollection { get; }
        /// <summary>
        /// The high device data item collection
        /// </summary>
        IDeviceDataCollection HighDeviceDataItemCollection { get; }
        /// <summary>
        /// The low device data item collection
        /// </summary>
        IDeviceDataCollection LowDeviceDataItemCollection { get; }
    }
}
