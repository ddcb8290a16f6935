namespace Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Device location information with bit device
    /// </summary>
    internal class DeviceLocationWithBitDesignation : DeviceLocation
    {
        /// <summary>
        /// Symbols separated from bit designation devices such as "M01.1"
        /// </summary>
        public const char BitDesignationSplitter = '.';

        /// <summary>
        /// The bit designation value representing that no bit modifier is specified
        /// </summary>
        public const byte NoBitDesignation = 0xFF;

        /// <summary>
        /// Bit designated value to be inherited separately at startup
        /// </summary>
        private byte bitDesignation = DeviceLocationWithBitDesignation.NoBitDesignation;

        /// <summary>
        /// Gets or sets bit designation amount (NoBitDesignation for devices without the bit designation function)
        /// If the bit designation amount is out of range, throw an error
        /// </summary>
        public byte BitDesignation
        {
            get
            {
                return this.bitDesignation;
            }

            set
            {
                // NoBitDesignation is accepted alongside the valid bit range, so it has to stay
                // outside that range to keep its meaning.
                if (DeviceSpecification.BitDesignationNoRange.IsWithinRange(value) || value == DeviceLocationWithBitDesignation.NoBitDesignation)
                {
                    this.bitDesignation = value;
                }
                else
                {
                    // The value is checked before it is stored, so a failed assignment keeps the
                    // previous value.
                    throw new InvalidOperationException();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether bit representation is specified
        /// </summary>
        public bool IsBitDesignated
        {
            get
            {
                // 0xFF is the marker for no bit; any other stored value is a bit position within
                // the valid range.
                return this.BitDesignation != DeviceLocationWithBitDesignation.NoBitDesignation;
            }
        }

        /// <summary>
        /// Initializes a new instance of the DeviceLocationWithBitDesignation class.
        /// Initialize device device number and extension number with this constructor
        /// </summary>
        /// <param name="location">Device information</param>
        public DeviceLocationWithBitDesignation(DeviceLocation location)
            : this(location, DeviceLocationWithBitDesignation.NoBitDesignation)
        {
        }

        /// <summary>
        /// Initializes a new instance of the DeviceLocationWithBitDesignation class.
        /// Initialize device / device number / extension number with this constructor
        /// </summary>
        /// <param name="location">Device information</param>
        /// <param name="bitDesignation">Bit designed value</param>
        public DeviceLocationWithBitDesignation(DeviceLocation location, byte bitDesignation)
            : base(location.DeviceNo, location.ExtensionNo, location.DeviceInfo)
        {
            // Assigning through the property means an out-of-range value makes the constructor
            // throw.
            this.BitDesignation = bitDesignation;
        }

        /// <summary>
        /// Initializes a new instance of the DeviceLocationWithBitDesignation class.
        /// Initialize both the device number and extension number with this constructor.
        /// </summary>
        /// <param name="deviceNo">Device number</param>
        /// <param name="extensionNo">Extension number</param>
        /// <param name="deviceCode">Device code</param>
        /// <param name="extensionCode">Extension code</param>
        /// <param name="bitDesignation">Bit designed value</param>
        public DeviceLocationWithBitDesignation(uint deviceNo, uint extensionNo, byte deviceCode, byte extensionCode, byte bitDesignation)
            : base(deviceNo, extensionNo, deviceCode, extensionCode)
        {
            this.BitDesignation = bitDesignation;
        }

        /// <summary>
        /// Create a string that represents the current object
        /// </summary>
        /// <returns>String that represents the current object</returns>
        public override string ToString()
        {
            string deviceString = base.ToString();

            if (string.IsNullOrEmpty(deviceString))
            {
                return string.Empty;
            }

            // The bit suffix is added only when a bit is designated and the device size is not
            // RadixType.None.
            if (DeviceSpecification.DeviceSizeType.None == this.DeviceInfo.Specification.DeviceSize || !this.IsBitDesignated)
            {
                // No format modifier specified in 16-bit device specification or no specified modifier
                return deviceString;
            }

            // The bit position is shown in hex, for example bit 10 as "A", giving text like
            // "D100.A".
            string bitDesignationString = this.BitDesignation.ToString("X", CultureInfo.InvariantCulture);

            return deviceString + DeviceLocationWithBitDesignation.BitDesignationSplitter + bitDesignationString;
        }

        /// <summary>
        /// Create a clone of the current instance
        /// </summary>
        /// <returns>Clone of the current instance</returns>
        public override object Clone()
        {
            // The bit designation is copied so the clone formats with the same suffix.
            return new DeviceLocationWithBitDesignation(this.DeviceNo, this.ExtensionNo, this.deviceCode, this.extensionCode, this.BitDesignation);
        }
    }
}
