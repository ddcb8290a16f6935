using System;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel
{
    /// <summary>
    /// LabelDataCollection interface definition file
    /// </summary>
    /// <remarks>
    /// Client code view.<br/>
    /// It is not necessary to refer to this file.<br/>
    /// </remarks>
    /// <seealso cref="Mileria.GXW3.ServiceBus.Managed.IService"/>
    public interface ILabelDataCollection
    {
        /// <summary>
        /// The label area item
        /// </summary>
        IAdjustItemData<UInt64> LabelAreaSizeItem { get; }
        /// <summary>
        /// The label latch area item
        /// </summary>
        IAdjustItemData<UInt64> LatchLabelAreaSizeItem { get; }
    }
}
