using System;
namespace Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData
{
    using System.Globalization;
    using Recording.Properties;

    /// <summary>
    /// Starting device location of the buffer memory for which Block Read(FB) / Block Write(FB) can be executed
    /// </summary>
    internal class DeviceLocationRange : ICloneable
    {
        /// <summary>
        /// Gets or sets the first device
        /// </summary>
        public DeviceLocation StartDevice { get; set; }

        /// <summary>
        /// Gets or sets the number of points from the first device
        /// </summary>
        public uint Point { get; set; }

        /// <summary>
        /// Initializes a new instance of the DeviceLocationRange class.
        /// </summary>
        /// <param name="startDevice">Starting device</param>
        /// <param name="point">Length</param>
        public DeviceLocationRange(DeviceLocation startDevice, uint point)
        {
            this.StartDevice = startDevice;
            this.Point = point;
        }

        /// <summary>
        /// Calculate the last device from the information set
        /// </summary>
        /// <returns>Last device</returns>
        public DeviceLocation GetEndDevice()
        {
            // A zero length has no last device, so null is returned.
            if (this.Point == 0)
            {
                return null;
            }

            if (this.StartDevice == null)
            {
                return null;
            }

            // For example a start of 100 with 8 points ends at 107; the start counts as the first
            // point.
            uint endDeviceNo = this.StartDevice.DeviceNo + (this.Point - 1);

            // If overflow occurs in a range that cannot be expressed by DeviceNo
            if (this.StartDevice.DeviceNo > endDeviceNo)
            {
                // If the unsigned addition wrapped past uint.MaxValue, the end would be below the
                // start, so null is returned.
                return null;
            }

            // The clone keeps the codes and extension number of the start so the end address
            // resolves to the same kind of device.
            DeviceLocation endDevice = (DeviceLocation)this.StartDevice.Clone();
            endDevice.DeviceNo = endDeviceNo;

            return endDevice;
        }

        /// <summary>
        /// Create a string that represents the current object
        /// </summary>
        /// <returns>String that represents the current object</returns>
        public override string ToString()
        {
            // This reads StartDevice without a null check, so a null start device throws here.
            if (this.StartDevice.DeviceInfo == null)
            {
                return string.Empty;
            }

            string startDeviceString = this.StartDevice.ToString();
            // A null end device from overflow or zero length makes the whole text empty.
            string endDeviceString = this.GetEndDevice()?.ToString();

            if (string.IsNullOrEmpty(startDeviceString) || string.IsNullOrEmpty(endDeviceString))
            {
                return string.Empty;
            }

            return string.Format(CultureInfo.InvariantCulture, UIResources.UI_00130013, startDeviceString, endDeviceString);
        }

        /// <summary>
        /// Create a clone of the current instance
        /// </summary>
        /// <returns>Clone of the current instance</returns>
        public object Clone()
        {
            // The start device is cloned so the copy and the original can change their addresses
            // independently.
            return new DeviceLocationRange((DeviceLocation)this.StartDevice.Clone(), this.Point);
        }
    }
}
