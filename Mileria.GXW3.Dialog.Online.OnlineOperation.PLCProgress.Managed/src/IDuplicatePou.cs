using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCProgress.Managed {
    /// <summary>Provides control of resource processing management.</summary>
    [Guid("249DB329-7AE3-44C6-9248-2C66AE1E382D")]
    public interface IDuplicatePou : IDialog {
        /// <summary>Create a display window.</summary>
        /// <param name="ownerHandle">Owner window handle</param>
        /// <param name="labelMsg">Label Message Body</param>
        /// <param name="MessageStr">Message Body</param>
        /// <returns>Property sheet exit code</returns>
        [PreserveSig]
        int CreateShow(
            IntPtr ownerHandle,
            [In, MarshalAs(UnmanagedType.LPWStr)] string labelMsg,
            [In, MarshalAs(UnmanagedType.LPWStr)] string MessageStr);
    }
}
