using System;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel
{
    /// <summary>
    /// Range interface definition file
    /// </summary>
    /// <seealso cref="Mileria.GXW3.ServiceBus.Managed.IService"/>
    public interface IRange
    {
        /// <summary>
        /// Minimum value
        /// </summary>
        UInt32 Min { get; set; }
        /// <summary>
        /// Maximum value
        /// </summary>
        UInt32 Max { get; set; }
    }
}
