namespace Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Recording.BusinessLogicLayer.ModelData.Common;
    using Recording.InterfaceData;

    /// <summary>
    /// Class that is the base of device locations
    /// </summary>
    internal class DeviceLocation : ICloneable
    {
        /// <summary>
        /// Character that separates the extension part from the device part
        /// </summary>
        private const char ExtensionPartSplitter = '\\';

        /// <summary>
        /// Hex prefixes to be when an additional numeral is required
        /// </summary>
        private const string HexNoHeader = "0";

        /// <summary>
        /// Device code
        /// </summary>
        protected readonly byte deviceCode;

        /// <summary>
        /// Extension code
        /// </summary>
        protected readonly byte extensionCode;

        /// <summary>
        /// Extension number (valid value only for global / local device)
        /// </summary>
        private uint extensionNo;

        /// <summary>
        /// Device
        /// </summary>
        private Device device;

        /// <summary>
        /// Gets device information
        /// </summary>
        public Device DeviceInfo
        {
            // The resolved device is cached in the field; a null cache is retried on every read,
            // so an address with no matching definition is looked up again each time.
            get
            {
                // The definition is keyed by the pair of device code and extension code; a pair
                // not in the dictionary leaves the device null.
                if (this.device == null && DeviceDefinition.Instance.DeviceDictionaryByDeviceCode.TryGetValue(
                    new Tuple<byte, byte>(this.deviceCode, this.extensionCode),
                    out List<Device> deviceCandidateList))
                {
                    // If the device exists in the definition
                    // If 1 kind of device of the device list candidate with the device code and extension code
                    if (deviceCandidateList.Count == 1)
                    {
                        // With a single candidate no extension or safety check is made, so the
                        // extension number plays no part in the choice.
                        this.device = deviceCandidateList[0];
                    }

                    // If the device list count is more than 1 kind (extension number kind device and safety device)
                    else if (deviceCandidateList.Count > 1)
                    {
                        // -----------------------------------------
                        // Common specification device (U G\SB, etc.)
                        // -----------------------------------------
                        if (DeviceSpecification.DeviceSpecificationUnG.DeviceCode == this.deviceCode ||
                            DeviceSpecification.DeviceSpecificationUnG.ExtensionCode == this.extensionCode)
                        {
                            #region Common specification device (U G\SB, etc.)
                            // U G\SB, module label, other devices
                            foreach (Device deviceFromList in deviceCandidateList)
                            {
                                // If the specified extension number is within the extension number range
                                if (deviceFromList.Specification.ExtensionNoRange.IsWithinRange(this.ExtensionNo))
                                {
                                    // Set the corresponding device to the candidate
                                    this.device = deviceFromList;
                                    // The first candidate whose extension number range holds the
                                    // extension number wins, so the order of the candidate list
                                    // decides overlaps.
                                    break;
                                }
                            }
                            #endregion // Common specification device (U G\SB, etc.)
                        }

                        // -----------------
                        // Global label
                        // -----------------
                        else if (DeviceSpecification.DeviceSpecificationGlobalLabel.DeviceCode == this.deviceCode ||
                                 DeviceSpecification.DeviceSpecificationGlobalLabel.ExtensionCode == this.extensionCode)
                        {
                            #region Global label
                            // Here the choice depends on the device number as well, checked
                            // against the valid range each candidate gives for this extension
                            // number.
                            foreach (Device deviceFromList in deviceCandidateList)
                            {
                                // If the device range including the extension is within the range of the specified device number
                                if (deviceFromList.GetValidRange(this.ExtensionNo).IsWithinRange(this.DeviceNo))
                                {
                                    // Set the corresponding device to the candidate
                                    this.device = deviceFromList;
                                    break;
                                }
                            }
                            #endregion // Global label
                        }

                        // -----------------
                        // Local label
                        // -----------------
                        else if (DeviceSpecification.DeviceSpecificationLocalLabel.DeviceCode == this.deviceCode ||
                                 DeviceSpecification.DeviceSpecificationLocalLabel.ExtensionCode == this.extensionCode)
                        {
                            #region Local label
                            // The extension number is narrowed to 16 bits before being used as a
                            // program key; higher bits are dropped.
                            ushort extensionNo = (ushort)this.extensionNo;
                            bool isSafetyProgram = false;

                            // A program counts as safety only in a safety project; otherwise the
                            // non-safety candidate is always chosen.
                            if (EntityDataHolder.Instance.EntityData.IsSafetyProject &&
                                ProgramFileType.Safety == EntityDataHolder.Instance.EntityData.GetProgramFileType(extensionNo))
                            {
                                isSafetyProgram = true;
                            }

                            // If no candidate matches the safety flag, the device stays null and
                            // is looked up again on the next read.
                            this.device = deviceCandidateList.FirstOrDefault(x => x.Specification.IsSafetyDevice == isSafetyProgram);
                            #endregion // Local label
                        }
                    }
                }

                return this.device;
            }
        }

        /// <summary>
        /// Gets or sets device number
        /// </summary>
        public uint DeviceNo { get; set; }

        /// <summary>
        /// Gets or sets extension number
        /// If the module extension number is changed, device(device info) will be initialized
        /// </summary>
        public uint ExtensionNo
        {
            get
            {
                return this.extensionNo;
            }

            set
            {
                this.extensionNo = value;
                // Clearing the cache forces the device to be resolved again, since the chosen
                // candidate can depend on the extension number.
                this.device = null;
            }
        }

        /// <summary>
        /// Initializes a new instance of the DeviceLocation class.
        /// Initialize both the device number and extension number with this constructor.
        /// </summary>
        /// <param name="deviceNo">Device number</param>
        /// <param name="extensionNo">Extension number</param>
        /// <param name="deviceCode">Device code</param>
        /// <param name="extensionCode">Extension code</param>
        public DeviceLocation(uint deviceNo, uint extensionNo, byte deviceCode, byte extensionCode)
        {
            this.DeviceNo = deviceNo;
            // This goes through the property, so it also clears the cached device; the codes are
            // assigned after it.
            this.ExtensionNo = extensionNo;
            this.deviceCode = deviceCode;
            this.extensionCode = extensionCode;
            this.device = null;
        }

        /// <summary>
        /// Initializes a new instance of the DeviceLocation class.
        /// Initialize both the device number and extension number with this constructor.
        /// </summary>
        /// <param name="deviceNo">Device number</param>
        /// <param name="extensionNo">Extension number</param>
        /// <param name="device">Device</param>
        public DeviceLocation(uint deviceNo, uint extensionNo, Device device)
            : this(deviceNo, extensionNo, device.Specification.DeviceCode, device.Specification.ExtensionCode)
        {
            // Setting the device after the chained constructor skips the dictionary lookup for
            // this instance.
            this.device = device;
        }

        /// <summary>
        /// Create a string that represents the current object
        /// </summary>
        /// <returns>String that represents the current object</returns>
        public override string ToString()
        {
            // An address with no resolvable device formats as an empty string rather than
            // throwing.
            if (this.DeviceInfo == null)
            {
                return string.Empty;
            }

            DeviceSpecification deviceSpecification = this.DeviceInfo.Specification;

            // Device number
            string deviceNoString = this.GetPartString(deviceSpecification.DeviceFormat, deviceSpecification.DeviceNoRadix, this.DeviceNo);

            if (string.IsNullOrEmpty(deviceSpecification.ExtensionFormat))
            {
                // The device is not a module label or a device that has an extended number, Return the device number
                return deviceNoString;
            }

            // Extended number
            string extensionNoString = this.GetPartString(
                deviceSpecification.ExtensionFormat, deviceSpecification.ExtensionNoRadix, this.ExtensionNo);

            // An empty part means an unsupported radix, so the pair is not joined with a missing
            // half.
            if (string.IsNullOrEmpty(deviceNoString) || string.IsNullOrEmpty(extensionNoString))
            {
                // Device there is no valid value for the extension number, return empty
                return string.Empty;
            }

            // The extension part comes first, for example "U3\G10" style text when the formats
            // produce "U3" and "G10".
            return extensionNoString + DeviceLocation.ExtensionPartSplitter + deviceNoString;
        }

        /// <summary>
        /// Create a clone of the current instance
        /// </summary>
        /// <returns>Clone of the current instance</returns>
        public virtual object Clone()
        {
            // Only the numbers and codes are copied; the clone resolves its device again on first
            // use.
            return new DeviceLocation(this.DeviceNo, this.ExtensionNo, this.deviceCode, this.extensionCode);
        }

        /// <summary>
        /// Check if the device number is within the device number range
        /// </summary>
        /// <returns>True if within the valid range</returns>
        public bool DeviceNoIsWithinValidRange()
        {
            if (this.DeviceInfo == null)
            {
                return false;
            }

            // The valid range depends on the extension number, so the same device number can be
            // valid under one extension and not another.
            return this.DeviceInfo.GetValidRange(this.ExtensionNo).IsWithinRange(this.DeviceNo);
        }

        /// <summary>
        /// Convert a device component to a string
        /// </summary>
        /// <param name="regex">Matching format</param>
        /// <param name="radixType">Base type</param>
        /// <param name="no">No. to convert</param>
        /// <returns>Converted string</returns>
        private string GetPartString(string regex, DeviceSpecification.RadixType radixType, uint no)
        {
            string numeral;
            if (DeviceSpecification.RadixType.Decimal == radixType)
            {
                numeral = no.ToString(CultureInfo.InvariantCulture);
            }
            else if (DeviceSpecification.RadixType.Hex == radixType)
            {
                // For example 171 becomes "AB" and is then shown as "0AB", so a hex number never
                // starts with a letter.
                numeral = no.ToString("X", CultureInfo.InvariantCulture);

                if (Regex.IsMatch(numeral, "^[A-F]"))
                {
                    // Add the necessary 0s
                    numeral = DeviceLocation.HexNoHeader + numeral;
                }
            }
            else if (DeviceSpecification.RadixType.None == radixType)
            {
                // With no radix the number is left out, so the format string alone gives the text.
                numeral = string.Empty;
            }
            else
            {
                // Unsupported base
                return string.Empty;
            }

            // The format string is used as a composite format with the numeral as argument {0},
            // not as a regular expression.
            return string.Format(CultureInfo.InvariantCulture, regex, numeral);
        }
    }
}
