using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;


namespace Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel
{
    /// <summary>
    /// UsedDeviceInfoList interface definition file
    /// </summary>
    /// <remarks>
    /// Client code view.<br/>
    /// It is not necessary to refer to this file.<br/>
    /// </remarks>
    /// <seealso cref="Mileria.GXW3.ServiceBus.Managed.IService"/>
    public interface IUsedDeviceInfoList
    {
        /// <summary>create a member instance of UsedDeviceInfo</summary>
        /// <return>
        /// A member instance of UsedDeviceInfo<br/>
        /// </return>
        IUsedDeviceInfo CreateUsedDeviceInfo();

        /// <summary>add a member instance of UsedDeviceInfo</summary>
        /// <param name="member">a member instance of UsedDeviceInfo</param>
        void AddUsedDeviceInfo(IUsedDeviceInfo member);

        /// <summary>get the used device information list</summary>
        /// <return>
        /// The used device information list<br/>
        /// </return>
        IList<IUsedDeviceInfo> GetList();

        /// <summary>get the used device information list for adjust</summary>
        /// <return>
        /// The used device information list for adjust<br/>
        /// </return>
        IList<IUsedDeviceInfoListForAdjust> GetListForAdjust();
     }
}
