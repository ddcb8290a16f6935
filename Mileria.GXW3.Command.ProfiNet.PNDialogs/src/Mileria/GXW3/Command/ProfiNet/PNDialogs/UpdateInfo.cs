/*
 * UpdateInfo holds a single user device address string, and ValueChangeEventArgs passes one such
 * packet to event handlers.
 */
using System;

namespace Mileria.GXW3.Command.ProfiNet.PNDialogs
{
    public class UpdateInfo
    {
        ///////////////////////////////////////////////////////////////////////////
        // Public Property
        public string UserDeviceAddr { get; set; }
    }

    public class ValueChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Stores the reference as given, so a null packet is accepted and UpdatePacket then
        /// returns null.
        /// </summary>
        public ValueChangeEventArgs(UpdateInfo updatePacket)
        {
            UpdatePacket = updatePacket;
        }

        ///////////////////////////////////////////////////////////////////////////
        // Public Property
        public UpdateInfo UpdatePacket { get; set; }
    }
}
