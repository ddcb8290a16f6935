/*
 * Declares the result codes and repository contracts that the setting logic works through. They
 * cover platform device reads and writes, the GXW3 entity data, and the raw bytes of the unit's
 * parameter extension file. Outcomes come back as enum values or bool flags.
 */
namespace Camera.CameraConfigurationSetting.Repository
{
    using Recording.InterfaceData;

    /// <summary>Result of a communication through the platform.</summary>
    internal enum CommunicationResult
    {
        Success,
        DnaviError
    }

    /// <summary>Result of checking that the camera recorder unit is mounted and usable.</summary>
    internal enum SupportCheckReult
    {
        Success,
        DNaviError,
        NoUnitError,
        UnitInvalidError,
        MultiCPUError,
        Exception
    }

    /// <summary>An IP address as four decimal octet strings.</summary>
    internal struct IPAddressForConvert
    {
        public string IPAddress1stOctet;
        public string IPAddress2ndOctet;
        public string IPAddress3rdOctet;
        public string IPAddress4thOctet;
    }

    internal interface IPlatformRepository
    {
        /// <summary>
        /// Takes the unit's I/O number. SupportCheckReult tells a missing unit, an invalid unit, a
        /// multi-CPU case and an exception apart from a platform error.
        /// </summary>
        SupportCheckReult IsExistingSupportUnit(ushort ioNumber);
        CommunicationResult DeviceReadOpen();
        /// <summary>
        /// Reads four device kinds in one call. Bit and word values come back as ushort arrays, and
        /// double and quadruple words come back as ulong arrays.
        /// </summary>
        CommunicationResult DeviceReadRun(ulong bitLength, ulong wordLength, ulong dWordLength, ulong qWordLength, string bitDevice, string wordDevice, string dWordDevice, string qWordDevice,
            out ushort[] bitValue, out ushort[] wordValue, out ulong[] dWordValue, out ulong[] qWordValue, int errorCheck);
        CommunicationResult WordDeviceReadRun(ulong wordLength, string wordDevice, out ushort[] wordValue, int errorCheck = 0);
        CommunicationResult DeviceReadClose();
        CommunicationResult DeviceWriteOpen();
        CommunicationResult WordDeviceWriteRun(ulong wordLength, string wordDevice, ushort[] wordValue);
        CommunicationResult DeviceWriteRun(ulong bitLength, ulong wordLength, ulong dWordLength, ulong qWordLength, string bitDevice, string wordDevice, string dWordDevice, string qWordDevice,
            ushort[] bitValue, ushort[] wordValue, ulong[] dWordValue, ulong[] qWordValue);
        CommunicationResult DeviceWriteClose();
        CommunicationResult ReadBufferMemory(string device, uint size, out ulong[] buffer);
        CommunicationResult WriteBufferMemory(string device, ulong[] buffer);
        void ShowLastErrorMessage();
    }

    internal interface IGXW3EntityRepository
    {
        EntityDataForCamera GetGXW3EntityData();
    }

    internal interface IUnitParamExRepository
    {
        /// <summary>
        /// Both methods report success as a bool. FileRead hands back the whole file as bytes, for
        /// UnitParamModel to parse against the layout structs.
        /// </summary>
        bool FileRead(out byte[] readBytes);
        bool FileWrite(byte[] writeBytes);
    }
}
