using System;
using Mileria.GXW3.ServiceBus.Managed;
using System.Runtime.InteropServices;


namespace Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel
{
    /// <summary>
    /// LatchDeviceData interface definition file
    /// </summary>
    /// <seealso cref="Mileria.GXW3.ServiceBus.Managed.IService"/>
    public interface ILatchDeviceData
    {
        /// <summary>
        /// The latch begin device point
        /// </summary>
        UInt32 LatchBeginDevicePoint {get; set; }
        /// <summary>
        /// The latch device point item
        /// </summary>
        IAdjustItemData<UInt32> LatchDevicePointItem { get; }
        /// <summary>
        /// The latch attribute
        /// </summary>
        bool LatchAttribute { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
     }
}
