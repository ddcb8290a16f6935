/*
 * DeviceUpdateInfo groups a user device string, a buffer name and a HorzIndex value, and
 * DeviceChangeEventArgs carries one such packet to handlers along with a DeviceHasChanged flag.
 */
using System;

namespace Mileria.GXW3.Command.ProfiNet.PNDialogs
{
    public class DeviceUpdateInfo
    {
        /// <summary>
        /// Copies the three arguments exactly as given, with no checks, so null strings or negative
        /// indexes are kept as they are.
        /// </summary>
        public DeviceUpdateInfo(string _userDev, string _buffName, int _horzIndex)
        {
            UserDevice = _userDev;
            BufferName = _buffName;
            HorzIndex = _horzIndex;
        }

        ///////////////////////////////////////////////////////////////////////////
        // Public Property
        public string UserDevice { get; set; }
        public string BufferName { get; set; }
        public int HorzIndex { get; set; }
    }

    public class DeviceChangeEventArgs : EventArgs
    {
        public DeviceChangeEventArgs(DeviceUpdateInfo p_updatePacket)
        {
            UpdatePacket = p_updatePacket;
        }

        ///////////////////////////////////////////////////////////////////////////
        // Public Property
        public DeviceUpdateInfo UpdatePacket { get; set; }

        /// <summary>
        /// The constructor does not set this, so it stays false until someone assigns it.
        /// </summary>
        public bool DeviceHasChanged { get; set; }
    }
}
