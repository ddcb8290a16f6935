using System;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;
using System.Xml.Serialization;

using Mileria.GXW3.Controller.Action.Managed;

namespace Mileria.GXW3.Controller.WaveMonitor.Managed
{
    #region Custom Structure
    /// <summary>
    /// Wave Monitor Information Structure
    /// </summary>
    public struct ST_WAVEMONITOR_INFO
    {
        /// <summary>
        /// Data Name
        /// </summary>
        public string DataName;

        /// <summary>
        /// Data Type
        /// </summary>
        public DeviceType DataType;

        /// <summary>
        /// Initialize the wave monitor information
        /// </summary> 
        public void Clear()
        {
            // A default struct leaves DataName null, so Clear gives an empty string instead.
            DataName = string.Empty;
            // DataType is set explicitly because a default struct holds 0, which is BoolType;
            // Empty (0xFFFF) is the only value marking no type.
            DataType = DeviceType.Empty;
        }
    }
    #endregion Custom Structure
}
