using System;
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel
{
    /// <summary>
    /// UsedDeviceInfo interface definition file
    /// </summary>
    /// <remarks>
    /// Client code view.<br/>
    /// It is not necessary to refer to this file.<br/>
    /// </remarks>
    /// <seealso cref="Mileria.GXW3.ServiceBus.Managed.IService"/>
    public interface IUsedDeviceInfo: IUsedDeviceInfoListForAdjust
    {
        /// <summary>
        /// The used address
        /// </summary>
        IList<IRange> UsedAddress { get; }

        /// <summary>check an using address</summary>
        /// <param name="Range">Used address</param>
        /// <param name="bCheckResult">Check result</param>
        void UsedAddressCheck(
            IRange Range,
            out bool bCheckResult
            );

        /// <summary>get an using device point count of an address</summary>
        /// <param name="DevicePoint">Address</param>
        /// <param name="dwUsedDevicePoint">Point count</param>
        void GetUsedPointCount(
            UInt32 DevicePoint,
            out UInt32 dwUsedDevicePoint
            );
     }
}
