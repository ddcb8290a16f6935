using System;
using Mileria.GXW3.ServiceBus.Managed;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel
{
    /// <summary>
    /// ProjectReferenceInfo interface definition file
    /// </summary>
    /// <remarks>
    /// Client code view.<br/>
    /// It is not necessary to refer to this file.<br/>
    /// </remarks>
    /// <seealso cref="Mileria.GXW3.ServiceBus.Managed.IService"/>
    public interface IProjectReferenceInfo
    {
        /// <summary>
        /// The compiled status
        /// </summary>
        bool CompiledStatus { [return: MarshalAs(UnmanagedType.U1)] get; }   
        /// <summary>
        /// The used device infomation for label
        /// </summary>
        UInt64 UsedLabelInfo { get; }  
        /// <summary>
        /// The used device infomation for latch label
        /// </summary>
        UInt64 UsedLatchLabelInfo { get; }

        /// <summary>
        /// The used device infomation for controller
        /// </summary>
        IUsedDeviceInfoList UsedDeviceInfoForController { get; }
     }
}
