using System;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel
{
    /// <summary>
    /// UsedDeviceInfoListForAdjust interface definition file
    /// </summary>
    /// <remarks>
    /// Client code view.<br/>
    /// It is not necessary to refer to this file.<br/>
    /// </remarks>
    /// <seealso cref="Mileria.GXW3.ServiceBus.Managed.IService"/>
    public interface IUsedDeviceInfoListForAdjust
    {
        /// <summary>
        /// The device code
        /// </summary>
        UInt32 DeviceCode { get; set; }
        /// <summary>
        /// The used device point maximum value
        /// </summary>
        UInt32 UsedMaxDevicePoint { get; set; }
    }
}
