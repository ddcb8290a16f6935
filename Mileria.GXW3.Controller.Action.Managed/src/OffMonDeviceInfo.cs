/*
 * Describes one label or device entry for a reference-prohibit search list; an entry whose
 * DeviceType stays Unknown counts as empty.
 */
using System;

namespace Mileria.GXW3.Controller.Action.Managed {
    public enum EnumDeviceType { Unknown, Label, Device };

    public class OffMonDeviceInfo {
        public EnumDeviceType DeviceType;
        public ulong ElementID;
        public string DataName;
        public int DispDataType;
        public ulong BodyElementID;

        /// <summary>
        /// DataName is not assigned here, so it stays null until a caller sets it.
        /// </summary>
        public OffMonDeviceInfo() {
            DeviceType = EnumDeviceType.Unknown;
            ElementID = 0;
            DispDataType = 0;
            BodyElementID = 0;
        }

        /// <summary>
        /// Only DeviceType decides emptiness, so an entry with a name and IDs but type Unknown
        /// still counts as empty.
        /// </summary>
        public bool Empty() {
            return DeviceType == EnumDeviceType.Unknown;
        }

    }
}
