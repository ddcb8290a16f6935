/*
 * Holds the PMSX project options (a lower and upper address range per address type and device
 * type, plus the selected device type for each of the source, target, write request and write
 * result addresses) and checks them against per-device address limits read once at construction.
 * LoadContent reads the options from an XML file in the project work area and falls back to
 * defaults on any rejection. SaveContent writes them back only when they differ from a
 * caller-supplied snapshot, then marks the project root unsaved. The range setters store the value
 * first and then check the text the user typed, throwing a localized ArgumentOutOfRangeException.
 * Each check method stops at its first failure and returns false, a message and, for most, the
 * address type whose control should get focus.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.Settings.PmsxSystem.PmsxSystemDlg.Managed
{
    public class PmsxSystemDlgModel : IDisposable
    {
        #region members
        /// <summary>
        /// Joined with the project work area path in GetDTVOptionsPath to form the options file
        /// location.
        /// </summary>
        private static readonly string projectOptionsFilename = "DTVOptions.xml";
        /// <summary>
        /// Highest options file version LoadContent accepts; a loaded Version above this, or equal
        /// to 0, is rejected and the options reset to defaults.
        /// </summary>
        public static readonly int optionVersion = 1;

        /// <summary>
        /// Highest usable address per device, set in Initialize as the device range minus one; a
        /// range of 8000 gives 7999. A range of 0 gives -1, which the check methods treat as the
        /// device being unavailable.
        /// </summary>
        public decimal DMax { get; private set; }
        public decimal RMax { get; private set; }
        public decimal WMax { get; private set; }
        public decimal MMax { get; private set; }

        /// <summary>
        /// Device names passed to IDataOperation.GetDeviceRange to read each device's address
        /// range.
        /// </summary>
        private static readonly string DeviceD = "D0";
        private static readonly string DeviceR = "R0";
        private static readonly string DeviceW = "W0";
        private static readonly string DeviceM = "M0";

        private StringTable _stringTable;
        /// <summary>
        /// Current options; LoadContent replaces this object, so callers should read Options again
        /// after loading rather than keep an older reference.
        /// </summary>
        private PmsxProjectOptions _options;

        /// <summary>
        /// Makes Dispose(bool) run its cleanup at most once, whether reached from Dispose or from
        /// the finalizer.
        /// </summary>
        private bool _disposed;

        public PmsxProjectOptions Options
        {
            get { return _options; }
            private set { _options = value; }
        }

        #endregion

        #region Constructor/Destructor
        public PmsxSystemDlgModel()
        {
            Initialize();
        }

        ~PmsxSystemDlgModel()
        {
            Dispose(false);
        }
        #endregion

        #region Initialize
        private void Initialize()
        {
            // Defaults are set before any device query so the model has usable options even before
            // LoadContent runs or when it fails.
            _options = new PmsxProjectOptions();
            _options.InitializeToDefaults();

            IDataOperation dataOperation = null;
            var provider = new ServiceProvider();
            // The data operation service supplies the device ranges; it is only used here, so the
            // limits do not change for the life of this model.
            provider.ProvideService<IDataOperation>(out dataOperation);

            DMax = dataOperation.GetDeviceRange(DeviceD) - decimal.One;
            RMax = dataOperation.GetDeviceRange(DeviceR) - decimal.One;
            WMax = dataOperation.GetDeviceRange(DeviceW) - decimal.One;
            MMax = dataOperation.GetDeviceRange(DeviceM) - decimal.One;
        }
        #endregion

        #region Stringtable
        public string GetString(GXW3StringID id)
        {
            // The string table is created on first use and kept until Dispose releases it.
            if (_stringTable == null)
            {
                _stringTable = StringTable.CreateStringTable(this);
            }
            return _stringTable.GetString(id);
        }
        #endregion

        #region Data/Range updating
        /// <summary>
        /// The value is stored before the typed text is checked, so when CheckDataConsistency
        /// throws, the corrected value stays in the options and only the message reaches the
        /// caller.
        /// </summary>
        public void SetLowerRange(EDTVAddressType addressType, EDTVDeviceType deviceType, decimal value, string currentText, string textBeforeAutoCorrection)
        {
            _options.SetLowerRange(addressType, deviceType, value);
            CheckDataConsistency(value, currentText, textBeforeAutoCorrection, addressType, deviceType);
        }

        public void SetUpperRange(EDTVAddressType addressType, EDTVDeviceType deviceType, decimal value, string currentText, string textBeforeAutoCorrection)
        {
            _options.SetUpperRange(addressType, deviceType, value);
            CheckDataConsistency(value, currentText, textBeforeAutoCorrection, addressType, deviceType);
        }
        #endregion

        #region Save/Load content
        /// <summary>
        /// previousOptions must not be null because Equals is called on it. Returns true both when
        /// the file was written and when nothing changed; any failure is rethrown as
        /// Gxw3SystemException, so a normal return is always true.
        /// </summary>
        public bool SaveContent(PmsxProjectOptions previousOptions)
        {
            bool retVal = false;
            try 
            {
                if (!previousOptions.Equals(_options))
                {
                    // setting root RootUnsavedFlag = true
                    XmlSerializer serializer = new XmlSerializer(typeof(PmsxProjectOptions));
                    // File.Create replaces an existing options file; if no project was found the
                    // path is empty and File.Create throws, which ends up as Gxw3SystemException.
                    FileStream stream = File.Create(GetDTVOptionsPath());
                    serializer.Serialize(stream, _options);
                    stream.Close();

                    // Set only after the file has been written, so an unchanged dialog does not
                    // mark the project as modified.
                    SetRootUnsavedFlag();
                }
                retVal = true;
            }
            catch (System.Exception) // could not serialize
            {
                throw new Gxw3SystemException();
            }
            return retVal;
        }
        
        /// <summary>
        /// A missing file is not an error: the current options are kept and true is returned.
        /// message is only written when false is returned.
        /// </summary>
        public bool LoadContent(ref string message)
        {
            bool retVal = true;

            try
            {
                string path = GetDTVOptionsPath();

                if (File.Exists(path))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(PmsxProjectOptions));
                    using (FileStream stream = File.OpenRead(path))
                    {
                        // The old entries are cleared before the object is replaced by the
                        // deserialized one.
                        _options.AddressTypeInfos.Clear();
                        _options = serializer.Deserialize(stream) as PmsxProjectOptions;
                    }

                    // With optionVersion 1, a file carrying Version 2 gives TI_000229 (newer than
                    // supported); Version 0 gives TI_000228, the same message as a file that
                    // cannot be read.
                    if (_options.Version > optionVersion)
                    {
                        retVal = false;
                        message = string.Format(GetString(GXW3StringID.TI_000229));
                    }
                    else if (_options.Version == 0)
                    {
                        retVal = false;
                        message = string.Format(GetString(GXW3StringID.TI_000228));
                    }
                }
            }
            catch (System.Exception) // could not deserialize
            {
                // Any read or parse error, including one from opening the file, is reported as
                // TI_000228 instead of being thrown.
                retVal = false;
                message = string.Format(GetString(GXW3StringID.TI_000228));
            }

            // On every rejection the options are reset, so content from a file with an unsupported
            // version is never kept.
            if (!retVal)
            {
                _options.InitializeToDefaults();
            }

            return retVal;
        }

        /// <summary>
        /// Returns an empty string when no project element is found; File.Exists then reports
        /// false, so LoadContent keeps the defaults.
        /// </summary>
        private string GetDTVOptionsPath()
        {
            string filename = string.Empty;

            using (EntityProvider entityProvider = new EntityProvider())
            {
                IProject project = entityProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project, "Project", true) as IProject;
                if (project != null)
                {
                    // The work area path and file name are joined with a backslash.
                    filename = string.Format("{0}\\{1}", project.GetWorkAreaPath(), projectOptionsFilename);
                }
            }
            return filename;
        }

        private void SetRootUnsavedFlag()
        {
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // Flags the project root as unsaved so the saved options file is picked up with
                // the rest of the project.
                entityProvider.FindRoot("Project").RootUnsavedFlag = true;
            }
        }
        #endregion

        #region Model data checking / updating
        /// <summary>
        /// Uses &amp;= rather than &amp;&amp; so all four address types are clamped even after an
        /// earlier one has failed.
        /// </summary>
        public bool CheckAndUpdateModelData()
        {
            bool retVal = true;
            retVal &= CheckAndUpdateModelData(EDTVAddressType.SourceAddress);
            retVal &= CheckAndUpdateModelData(EDTVAddressType.TargetAddress);
            retVal &= CheckAndUpdateModelData(EDTVAddressType.WriteRequestAddress);
            retVal &= CheckAndUpdateModelData(EDTVAddressType.WriteResultAddress);
            return retVal;
        }

        /// <summary>
        /// Clamps only the range of the device type currently selected for this address type,
        /// against that device's limit.
        /// </summary>
        private bool CheckAndUpdateModelData(EDTVAddressType addressType)
        {
            EDTVDeviceType currentDeviceType = Options.GetCurrentDeviceType(addressType);

            decimal lower = Options.GetLowerRange(addressType, currentDeviceType);
            decimal upper = Options.GetUpperRange(addressType, currentDeviceType);

            decimal deviceMax = this.GetDeviceMax(currentDeviceType);

            return CheckAndUpdateModelData(addressType, currentDeviceType, ref lower, ref upper, deviceMax);
        }

        /// <summary>
        /// Clamps both bounds down to max and writes them back to Options and to the ref arguments.
        /// With max 7999, start 8000 and end 9000 both become 7999 and false is returned. A
        /// negative max (device unavailable) changes nothing and returns false; bounds below max
        /// are left untouched, and start is not compared with end here.
        /// </summary>
        public bool CheckAndUpdateModelData(EDTVAddressType addressType, EDTVDeviceType currentDeviceType, ref decimal startValue, ref decimal endValue, decimal max)
        {
            bool retVal = true;

            if (max >= decimal.Zero)
            {
                if (startValue > max)
                {
                    retVal = false;
                    Options.SetLowerRange(addressType, currentDeviceType, max);
                    startValue = max;
                }
                if (endValue > max)
                {
                    retVal = false;
                    Options.SetUpperRange(addressType, currentDeviceType, max);
                    endValue = max;
                }
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }
        #endregion

        #region Check data values and ranges
        /// <summary>
        /// Only the source and write request device types are checked, the second only when the
        /// first passes; both failures give the same TI_000268 message.
        /// </summary>
        public bool CheckDevicesAreAvailable(out string errorMessage)
        {
            bool retVal = true;
            errorMessage = string.Empty;

            // A negative limit from GetDeviceMax means the device has no usable addresses or the
            // device type is unknown.
            EDTVDeviceType currentDeviceType = Options.GetCurrentDeviceType(EDTVAddressType.SourceAddress);
            if (this.GetDeviceMax(currentDeviceType) < decimal.Zero)
            {
                retVal = false;
                errorMessage = this.GetString(GXW3StringID.TI_000268);
            }

            if (retVal)
            {
                currentDeviceType = Options.GetCurrentDeviceType(EDTVAddressType.WriteRequestAddress);
                if (this.GetDeviceMax(currentDeviceType) < decimal.Zero)
                {
                    retVal = false;
                    errorMessage = this.GetString(GXW3StringID.TI_000268);
                }
            }
            
            return retVal;
        }

        public bool CheckOverlappingDtvDeviceRanges(out string errorMessage, out EDTVAddressType addressTypeToBeFocused)
        {
            // The checks run in a fixed order and only the first failure is reported, so the
            // message and focused address type come from the earliest overlapping pair.
            bool retVal = true;
            errorMessage = string.Empty;
            addressTypeToBeFocused = EDTVAddressType.InvalidType;

            EDTVDeviceType srcDeviceType = Options.GetCurrentDeviceType(EDTVAddressType.SourceAddress);
            EDTVDeviceType tgtDeviceType = Options.GetCurrentDeviceType(EDTVAddressType.TargetAddress);
            EDTVDeviceType writeRequestDeviceType = Options.GetCurrentDeviceType(EDTVAddressType.WriteRequestAddress);
            EDTVDeviceType writeResultDeviceType = Options.GetCurrentDeviceType(EDTVAddressType.WriteResultAddress);

            // check device type ranges are not overlapping
            // order in which we compare here is relevant to set focus accordingly
            if (srcDeviceType == tgtDeviceType && IsRangeOverlapping(EDTVAddressType.SourceAddress, srcDeviceType, EDTVAddressType.TargetAddress, tgtDeviceType))
            {
                retVal = false;
                addressTypeToBeFocused = EDTVAddressType.SourceAddress;
                errorMessage = GetString(GXW3StringID.TI_000259);
            }
            if (retVal && writeRequestDeviceType == writeResultDeviceType && IsRangeOverlapping(EDTVAddressType.WriteRequestAddress, writeRequestDeviceType, EDTVAddressType.WriteResultAddress, writeResultDeviceType))
            {
                retVal = false;
                addressTypeToBeFocused = EDTVAddressType.WriteRequestAddress;
                errorMessage = GetString(GXW3StringID.TI_000260);
            }

            if (retVal)
            {
                // GetDeviceMax maps NoChange to the D limit, and these checks treat a NoChange
                // write range as occupying the same addresses as a D source or target range.
                if (srcDeviceType == EDTVDeviceType.DataRegisterD && writeRequestDeviceType == EDTVDeviceType.NoChange && IsRangeOverlapping(EDTVAddressType.SourceAddress, srcDeviceType, EDTVAddressType.WriteRequestAddress, writeRequestDeviceType))
                {
                    retVal = false;
                    addressTypeToBeFocused = EDTVAddressType.SourceAddress;
                    errorMessage = GetString(GXW3StringID.TI_000261);
                }
            }

            if (retVal)
            {
                // Same comparison as above, but between the source range and the write result
                // range.
                if (srcDeviceType == EDTVDeviceType.DataRegisterD && writeResultDeviceType == EDTVDeviceType.NoChange && IsRangeOverlapping(EDTVAddressType.SourceAddress, srcDeviceType, EDTVAddressType.WriteResultAddress, writeResultDeviceType))
                {
                    retVal = false;
                    addressTypeToBeFocused = EDTVAddressType.SourceAddress;
                    errorMessage = GetString(GXW3StringID.TI_000262);
                }
            }

            if (retVal)
            {
                // Target against write request; the focus goes to the target address.
                if (tgtDeviceType == EDTVDeviceType.DataRegisterD && writeRequestDeviceType == EDTVDeviceType.NoChange && IsRangeOverlapping(EDTVAddressType.TargetAddress, tgtDeviceType, EDTVAddressType.WriteRequestAddress, writeRequestDeviceType))
                {
                    retVal = false;
                    addressTypeToBeFocused = EDTVAddressType.TargetAddress;
                    errorMessage = GetString(GXW3StringID.TI_000264);
                }
            }
            
            if (retVal)
            {
                // Target against write result; note that the message ID differs from the order of
                // the previous check.
                if (tgtDeviceType == EDTVDeviceType.DataRegisterD && writeResultDeviceType == EDTVDeviceType.NoChange && IsRangeOverlapping(EDTVAddressType.TargetAddress, tgtDeviceType, EDTVAddressType.WriteResultAddress, writeResultDeviceType))
                {
                    retVal = false;
                    addressTypeToBeFocused = EDTVAddressType.TargetAddress;
                    errorMessage = GetString(GXW3StringID.TI_000263);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Treats both ranges as closed intervals. For 0..99 and 100..199, 0&lt;=199 holds but
        /// 100&lt;=99 does not, so they do not overlap; for 0..100 and 100..199 both hold and they
        /// share address 100.
        /// </summary>
        private bool IsRangeOverlapping(EDTVAddressType addressTypeFirst, EDTVDeviceType deviceTypeFirst, EDTVAddressType addressTypeSecond, EDTVDeviceType deviceTypeSecond)
        {
            decimal lowerFirst = Options.GetLowerRange(addressTypeFirst, deviceTypeFirst);
            decimal upperFirst = Options.GetUpperRange(addressTypeFirst, deviceTypeFirst);
            decimal lowerSecond = Options.GetLowerRange(addressTypeSecond, deviceTypeSecond);
            decimal upperSecond = Options.GetUpperRange(addressTypeSecond, deviceTypeSecond);

            return lowerFirst <= upperSecond && lowerSecond <= upperFirst;
        }

        /// <summary>
        /// Checks the four address types in order and stops at the first whose upper bound is below
        /// its lower bound; the out values come from the last check that ran.
        /// </summary>
        public bool CheckStartEndDevice(out string errorMessage, out EDTVAddressType addressTypeToBeFocused)
        {
            bool retVal = true;

            retVal = this.CheckStartEndDevice(EDTVAddressType.SourceAddress, out errorMessage, out addressTypeToBeFocused);

            if (retVal)
            {
                retVal = this.CheckStartEndDevice(EDTVAddressType.TargetAddress, out errorMessage, out addressTypeToBeFocused);
            }
            if (retVal)
            {
                retVal = this.CheckStartEndDevice(EDTVAddressType.WriteRequestAddress, out errorMessage, out addressTypeToBeFocused);
            }
            if (retVal)
            {
                retVal = this.CheckStartEndDevice(EDTVAddressType.WriteResultAddress, out errorMessage, out addressTypeToBeFocused);
            }

            return retVal;
        }

        /// <summary>
        /// Maps a failing address type to its own message and makes it the focus target; on success
        /// both outs stay empty and InvalidType.
        /// </summary>
        private bool CheckStartEndDevice(EDTVAddressType addressType, out string errorMessage, out EDTVAddressType addressTypeToBeFocused)
        {
            bool retVal = this.CheckStartEndDevice(addressType);
            addressTypeToBeFocused = EDTVAddressType.InvalidType;
            errorMessage = string.Empty;
            if (!retVal)
            {
                switch (addressType)
                {
                    case EDTVAddressType.SourceAddress: errorMessage = this.GetString(GXW3StringID.TI_000246); break;
                    case EDTVAddressType.TargetAddress: errorMessage = this.GetString(GXW3StringID.TI_000247); break;
                    case EDTVAddressType.WriteRequestAddress: errorMessage = this.GetString(GXW3StringID.TI_000248); break;
                    case EDTVAddressType.WriteResultAddress: errorMessage = this.GetString(GXW3StringID.TI_000249); break;
                    case EDTVAddressType.InvalidType:
                    default: errorMessage = string.Empty; break;
                }
                addressTypeToBeFocused = addressType;
            }
            return retVal;
        }

        private bool CheckStartEndDevice(EDTVAddressType addressType)
        {
            bool retVal = true;

            EDTVDeviceType currentDeviceType = Options.GetCurrentDeviceType(addressType);

            decimal lower = Options.GetLowerRange(addressType, currentDeviceType);
            decimal upper = Options.GetUpperRange(addressType, currentDeviceType);

            // Equal bounds are allowed, so a single-address range such as 10..10 passes.
            if (upper < lower)
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Device types not listed here return -1, which callers handle the same way as a device
        /// with no addresses.
        /// </summary>
        public decimal GetDeviceMax(EDTVDeviceType deviceType)
        {
            decimal deviceMax = decimal.MinusOne;
            switch (deviceType)
            {
                case EDTVDeviceType.DataRegisterD:
                case EDTVDeviceType.NoChange:
                    deviceMax = DMax;
                    break;
                case EDTVDeviceType.FileRegisterR:
                    deviceMax = RMax;
                    break;
                case EDTVDeviceType.LinkRegisterW:
                    deviceMax = WMax;
                    break;
                case EDTVDeviceType.InternalRelayM:
                    deviceMax = MMax;
                    break;
            }
            return deviceMax;
        }

        /// <summary>
        /// Compares the value stored after auto correction with the text the user originally typed
        /// and throws when they disagree. A null textBeforeAutoCorrection skips the comparison;
        /// empty currentText always fails with TI_000238.
        /// </summary>
        private void CheckDataConsistency(decimal currentValue, string currentText, string textBeforeAutoCorrection, EDTVAddressType addressType, EDTVDeviceType deviceType)
        {
            string errorMessage = string.Empty;
            if (string.IsNullOrEmpty(currentText))
            {
                errorMessage = string.Format(GetString(GXW3StringID.TI_000238), string.Empty);
            }
            else
            {
                if (textBeforeAutoCorrection != null)
                {
                    string trimmedOriginal = textBeforeAutoCorrection.Trim();
                    if (_options.IsHex(addressType, deviceType))
                    {
                        try
                        {
                            // Hex text is parsed as a 32-bit integer; text that is not valid hex
                            // or exceeds the Int32 range falls into the catch below.
                            int convertedHexValue = Convert.ToInt32(trimmedOriginal, 16);
                            // A parsed value that differs from the stored one means the input was
                            // corrected, reported as TI_000239.
                            if (currentValue != (decimal)convertedHexValue)
                            {
                                errorMessage = string.Format(GetString(GXW3StringID.TI_000239), textBeforeAutoCorrection);
                            }
                        }
                        catch (System.Exception) // parsing error
                        {
                            errorMessage = string.Format(GetString(GXW3StringID.TI_000238), textBeforeAutoCorrection);
                        }
                    }
                    else
                    {
                        try
                        {
                            // Parsed with the application's default number format, not the current
                            // culture.
                            decimal decimalOriginal = Convert.ToDecimal(trimmedOriginal, NumberFormat.DefaultInfo);
                            if (currentValue != decimalOriginal)
                            {
                                // A fractional input such as 12.5 that was corrected gives
                                // TI_000240; an integer that was corrected, for example a value
                                // clamped to a device limit, gives TI_000239.
                                if (decimalOriginal % decimal.One != decimal.Zero)
                                {
                                    errorMessage = string.Format(GetString(GXW3StringID.TI_000240), textBeforeAutoCorrection);
                                }
                                else
                                {
                                    errorMessage = string.Format(GetString(GXW3StringID.TI_000239), textBeforeAutoCorrection);
                                }
                            }
                            else if (trimmedOriginal.Contains(NumberFormat.DefaultInfo.NumberDecimalSeparator))
                            {
                                errorMessage = string.Format(GetString(GXW3StringID.TI_000240), textBeforeAutoCorrection);
                            }
                            else if (trimmedOriginal.Contains(NumberFormat.DefaultInfo.NumberGroupSeparator))
                            {
                                errorMessage = string.Format(GetString(GXW3StringID.TI_000241), textBeforeAutoCorrection);
                            }
                        }
                        catch (System.Exception) // parsing error
                        {
                            errorMessage = string.Format(GetString(GXW3StringID.TI_000238), textBeforeAutoCorrection);
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(errorMessage))
            {
                // The message is passed as the exception message with an empty parameter name, so
                // callers should show Message.
                throw new ArgumentOutOfRangeException(string.Empty, errorMessage);
            }
        }
        #endregion

        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed because cleanup has already run.
            GC.SuppressFinalize(this);
        }

        // The bulk of the clean-up code is implemented in Dispose(bool disposing)
        // This method will only get called if the developer doesn't dispose of the
        // object.
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // The string table is only released on an explicit Dispose; the finalizer path
                // skips it and just sets the flag.
                if (disposing)
                {
                    if (this._stringTable != null)
                    {
                        this._stringTable.Dispose();
                        this._stringTable = null;
                    }
                }
                this._disposed = true;
            }
        }
    }
}
