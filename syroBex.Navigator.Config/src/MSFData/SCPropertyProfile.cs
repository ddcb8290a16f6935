using System;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
    /// Informs about the profile configuration.
    /// </summary>
    [Serializable]
    public class SCPropertyProfile : SCPropertyInfo
    {
        /// <summary>
        /// Defaults to PROFILECONDITION_NONE in the default constructor, not to the enum's zero
        /// value.
        /// </summary>
        private ProfileCondition m_eProfileCondition;

        /// <summary>
        /// The form name associated with the configuration.
        /// </summary>
        private string m_strFormName;

        /// <summary>
        /// The Language associated with the configuration.
        /// </summary>
        private string m_strLanguageInfo;

        /// <summary>
        /// The vendor code type.
        /// </summary>
        private ulong m_ulVendorCodeType;

        /// <summary>
        /// The vendor code.
        /// </summary>
        private ulong m_ulVendorCode;

        /// <summary>
        /// Configuration ID of the unit.
        /// </summary>
        private string m_strUnitConfigurationID;

        /// <summary>
        /// Configuration comments of the unit.
        /// </summary>
        private string m_strUnitConfigurationComment;

        /// <summary>
        /// The unit version.
        /// </summary>
        private string m_strUnitVersion;

        /// <summary>
        /// The unit version value.
        /// </summary>
        private string m_strUnitVersionValue;

        /// <summary>
        /// The unit version policy.
        /// </summary>
        private UnitVersionPolicyType m_eUnitVersionPolicyType;

        /// <summary>
        /// The unit version flag.
        /// </summary>
        private UnitVersionDisplayFlag m_eUnitVersionDisplayFlag;

        /// <summary>
        /// Information to manage the version of the MODULE IDENTIFICATION FORM File.
        /// </summary>
        private string m_strFileVersion;

        /// <summary>
        /// The eigenmode.
        /// </summary>
        private string m_strStationEigenmode;

        /// <summary>
        /// The eigenmode for the displaying.
        /// </summary>
        private string m_strStationEigenmodeDisp;

        /// <summary>
        /// The power consumption.
        /// </summary>
        private uint m_uiCurrentConsumption;

        /// <summary>
        /// Number of consumed I/O ports.
        /// </summary>
        private uint m_uiNumOfIO;

        /// <summary>
        /// The device category ID.
        /// </summary>
        private uint m_uiDeviceCategoryID;

        /// <summary>
        /// The category name of the device.
        /// </summary>
        private string m_strCategoryName;

        /// <summary>
        /// The comm. IF type ID.
        /// </summary>
        private string m_strCommIFTypeID;

        /// <summary>
        /// Numbers of accessible I/O.
        /// </summary>
        private uint m_uiNumOfIOAccessible;

        /// <summary>
        /// The power supply current.
        /// </summary>
        private uint m_uiPowerSupplyCurrent;

        /// <summary>
        /// The connector type. (module only)
        /// </summary>
        private uint m_uiConnectorType;

        /// <summary>
        /// MSF file attribute.
        /// </summary>
        private PropertyProfileType m_ePropertyProfileType;

        /// <summary>
        /// I/O built-in function.
        /// </summary>
        private uint m_uiNumOfIOBuiltinFunction;

        /// <summary>
        /// I/O built-in function name.
        /// </summary>
        private string m_strNumOfIOBuiltinFunctionName;

        /// <summary>
        /// I/O built-in function for motion control.
        /// </summary>
        private uint m_uiNumOfMotion;

        /// <summary>
        /// Profile condition.
        /// </summary>
        public ProfileCondition ProfileCondition
        {
            // Plain field access with no validation; any enum value, including undefined ones, is
            // stored as given.
            get { return m_eProfileCondition; }
            set { m_eProfileCondition = value; }
        }

        /// <summary>
        /// Form name of the screen.
        /// </summary>
        public string FormName
        {
            get { return m_strFormName; }
            set { m_strFormName = value; }
        }

        /// <summary>
        /// Specifies the language.
        /// </summary>
        public string LanguageInfo
        {
            get { return m_strLanguageInfo; }
            set { m_strLanguageInfo = value; }
        }

        /// <summary>
        /// Vendor code type.
        /// </summary>
        public ulong VendorCodeType
        {
            get { return m_ulVendorCodeType; }
            set { m_ulVendorCodeType = value; }
        }

        /// <summary>
        /// Vendor code.
        /// </summary>
        public ulong VendorCode
        {
            get { return m_ulVendorCode; }
            set { m_ulVendorCode = value; }
        }

        /// <summary>
        /// Unit configuration id.
        /// </summary>
        public string UnitConfigurationID
        {
            get { return m_strUnitConfigurationID; }
            set { m_strUnitConfigurationID = value; }
        }

        /// <summary>
        /// Free-text comment for the unit configuration; copied by the copy constructor like the
        /// other strings.
        /// </summary>
        public string UnitConfigurationComment
        {
            get { return m_strUnitConfigurationComment; }
            set { m_strUnitConfigurationComment = value; }
        }

        /// <summary>
        /// String of the version of unit.
        /// </summary>
        public string UnitVersion
        {
            get { return m_strUnitVersion; }
            set { m_strUnitVersion = value; }
        }
        
        /// <summary>
        /// Strings for version proper date of assurance.
        /// </summary>
        public string UnitVersionValue
        {
            get { return m_strUnitVersionValue; }
            set { m_strUnitVersionValue = value; }
        }
        
        /// <summary>
        /// Policy of the version of unit.
        /// </summary>
        public UnitVersionPolicyType UnitVersionPolicyType
        {
            get { return m_eUnitVersionPolicyType; }
            set { m_eUnitVersionPolicyType = value; }
        }

        /// <summary>
        /// Flag whether to display the version of unit.
        /// </summary>
        public UnitVersionDisplayFlag UnitVersionDisplayFlag
        {
            get { return m_eUnitVersionDisplayFlag; }
            set { m_eUnitVersionDisplayFlag = value; }
        }

        /// <summary>
        /// Information to manage the version of the MODULE IDENTIFICATION FORM File.
        /// </summary>
        public string FileVersion
        {
            get { return m_strFileVersion; }
            set { m_strFileVersion = value; }
        }

        /// <summary>
        /// Eigenmode.
        /// </summary>
        public string StationEigenmode
        {
            get { return m_strStationEigenmode; }
            set { m_strStationEigenmode = value; }
        }

        /// <summary>
        /// Eigen mode (Used for display)
        /// </summary>
        public string StationEigenmodeDisp
        {
            get { return m_strStationEigenmodeDisp; }
            set { m_strStationEigenmodeDisp = value; }
        }

        /// <summary>
        /// Amount of consumption electricity.
        /// </summary>
        public uint CurrentConsumption
        {
            get { return m_uiCurrentConsumption; }
            set { m_uiCurrentConsumption = value; }
        }
        
        /// <summary>
        /// Application Occupancy I / O Points.
        /// </summary>
        public uint NumOfIO
        {
            get { return m_uiNumOfIO; }
            set { m_uiNumOfIO = value; }
        }

        /// <summary>
        /// Equipment Category ID.
        /// </summary>
        public uint DeviceCategoryID
        {
            get { return m_uiDeviceCategoryID; }
            set { m_uiDeviceCategoryID = value; }
        }

        /// <summary>
        /// Device category name.
        /// </summary>
        public string CategoryName
        {
            get { return m_strCategoryName; }
            set { m_strCategoryName = value; }
        }

        /// <summary>
        /// Communication Interface Type ID.
        /// </summary>
        public string CommIFTypeID
        {
            get { return m_strCommIFTypeID; }
            set { m_strCommIFTypeID = value; }
        }

        /// <summary>
        /// Number of I / O points can be accessed.
        /// </summary>
        public uint NumOfIOAccessible
        {
            get { return m_uiNumOfIOAccessible; }
            set { m_uiNumOfIOAccessible = value; }
        }

        /// <summary>
        /// Power Specifications current.
        /// </summary>
        public uint PowerSupplyCurrent
        {
            get { return m_uiPowerSupplyCurrent; }
            set { m_uiPowerSupplyCurrent = value; }
        }

        /// <summary>
        /// The I / F Type (This property is only specific to the module.)
        /// </summary>
        public uint ConnectorType
        {
            get { return m_uiConnectorType; }
            set { m_uiConnectorType = value; }
        }

        /// <summary>
        /// Classification of MSF file.
        /// </summary>
        public PropertyProfileType PropertyProfileType
        {
            get { return m_ePropertyProfileType; }
            set { m_ePropertyProfileType = value; }
        }

        /// <summary>
        /// Use amount of I / O points (with built-in function).
        /// </summary>
        public uint NumOfIOBuiltinFunction
        {
            get { return m_uiNumOfIOBuiltinFunction; }
            set { m_uiNumOfIOBuiltinFunction = value; }
        }

        /// <summary>
        /// Name of I / O device built-in function (the use number of I / O points).
        /// </summary>
        public string NumOfIOBuiltinFunctionName
        {
            get { return m_strNumOfIOBuiltinFunctionName; }
            set { m_strNumOfIOBuiltinFunctionName = value; }
        }

        /// <summary>
        /// I / O device built-in function that specifies the control type.
        /// </summary>
        public uint NumOfMotion
        {
            get { return m_uiNumOfMotion; }
            set { m_uiNumOfMotion = value; }
        }

        /// <summary>
        /// Default ctor.
        /// </summary>
        public SCPropertyProfile()
            : base(PropertyType.EPROPERTYPROFILE)
        {
            // These three enums get explicit defaults. Every other field keeps the language
            // default: null for strings and 0 for numbers.
            m_eProfileCondition = ProfileCondition.PROFILECONDITION_NONE;
            // A new profile assumes the new-version policy until a loader overwrites it.
            m_eUnitVersionPolicyType = UnitVersionPolicyType.UNITVERSIONPOLICYTYPE_NEWVERSION;
            // Version display is off by default, so a caller must set the flag before the version
            // is shown.
            m_eUnitVersionDisplayFlag = UnitVersionDisplayFlag.UNITVERSIONDISPLAYFLAG_NOT_DISPLAY;
        }

        /// <summary>
        /// Copy ctor.
        /// </summary>
        /// <param name="src"></param>
        public SCPropertyProfile(SCPropertyProfile src)
            : base(src)
        {
            // This check runs only after the base copy constructor has already received src. It
            // therefore guards this class's own field reads, and whatever the base does with null
            // happens first.
            if (src == null)
            {
                throw (new ArgumentNullException());
            }

            // Every field declared in this class is copied here. A field added later must also be
            // added to this list, or clones will silently lose it.
            m_eProfileCondition = src.m_eProfileCondition;
            // Strings are immutable, so sharing the reference with src is enough for an
            // independent copy.
            m_strFormName = src.m_strFormName;
            m_strLanguageInfo = src.m_strLanguageInfo;
            // Numeric and enum fields are value types, so these assignments fully separate the
            // copy from src.
            m_ulVendorCodeType = src.m_ulVendorCodeType;
            m_ulVendorCode = src.m_ulVendorCode;
            m_strUnitConfigurationID = src.m_strUnitConfigurationID;
            m_strUnitConfigurationComment = src.m_strUnitConfigurationComment;
            m_strUnitVersion = src.m_strUnitVersion;
            m_strUnitVersionValue = src.m_strUnitVersionValue;
            m_eUnitVersionPolicyType = src.m_eUnitVersionPolicyType;
            m_eUnitVersionDisplayFlag = src.m_eUnitVersionDisplayFlag;
            m_strFileVersion = src.m_strFileVersion;
            m_strStationEigenmode = src.m_strStationEigenmode;
            m_strStationEigenmodeDisp = src.m_strStationEigenmodeDisp;
            m_uiCurrentConsumption = src.m_uiCurrentConsumption;
            m_uiNumOfIO = src.m_uiNumOfIO;
            m_uiDeviceCategoryID = src.m_uiDeviceCategoryID;
            m_strCategoryName = src.m_strCategoryName;
            m_strCommIFTypeID = src.m_strCommIFTypeID;
            m_uiNumOfIOAccessible = src.m_uiNumOfIOAccessible;
            m_uiPowerSupplyCurrent = src.m_uiPowerSupplyCurrent;
            m_uiConnectorType = src.m_uiConnectorType;
            m_ePropertyProfileType = src.m_ePropertyProfileType;
            m_uiNumOfIOBuiltinFunction = src.m_uiNumOfIOBuiltinFunction;
            m_strNumOfIOBuiltinFunctionName = src.m_strNumOfIOBuiltinFunctionName;
            m_uiNumOfMotion = src.m_uiNumOfMotion;
        }

        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Returns the runtime type SCPropertyProfile. Derived classes must override Clone, or
            // their extra fields would be dropped.
            return (new SCPropertyProfile(this));
        }
    }
}
