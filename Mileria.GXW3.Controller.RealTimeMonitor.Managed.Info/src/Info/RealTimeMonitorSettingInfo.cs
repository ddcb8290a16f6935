/*
 * Defines the XML shape of the monitor setting file: a RealTimeMonitorSetting root that holds
 * FileVersion, a DeviceSetting with one Device element per entry, and a ConnectInfoFromExternal
 * element that carries the connection values. XmlSerializer builds these objects through their
 * parameterless constructors. Those constructors create the child objects and reset numbers to 0,
 * so an element missing from the input reads back as 0, an empty string or an empty list rather
 * than null. Device values are stored as attributes, and DeviceType is written as the enum member
 * name.
 */
using System.Collections.Generic;

using System.Xml.Serialization;

namespace Mileria.GXW3.Controller.RealTimeMonitor.Managed.Info
{
    /// <summary>
    /// Setting File
    /// </summary>
    [XmlRoot("RealTimeMonitorSetting")]
    public class RealTimeMonitorSettingInfo
    {
        /// <summary>
        /// Gives Empty as an int (65535), going through ushort so the constant keeps the enum's
        /// numeric value.
        /// </summary>
        public const int EnumEmpty = (ushort)DeviceType.Empty;

        #region Element

        /// <summary>
        /// FileVersion
        /// </summary>
        [XmlElement(ElementName = "FileVersion", Type = typeof(long))]
        public long FileVersion
        {
            get
            {
                return fileVersion;
            }
            set
            {
                if (value != fileVersion)
                {
                    fileVersion = value;
                }
            }
        }
        /// <summary>
        /// Device Setting
        /// </summary>
        [XmlElement(ElementName = "DeviceSetting", Type = typeof(DeviceSetting))]
        public DeviceSetting DeviceSetting
        {
            get
            {
                return deviceSetting;
            }
            set
            {
                if (value != deviceSetting)
                {
                    deviceSetting = value;
                }
            }
        }

        /// <summary>
        /// Serialized under the element name ConnectInfoFromExternal, not under the property name.
        /// </summary>
        [XmlElement(ElementName = "ConnectInfoFromExternal", Type = typeof(ConnectSettingInfo))]
        public ConnectSettingInfo ConnectSettingInfo
        {
            get
            {
                return connectSettingInfo;
            }
            set
            {
                if (value != connectSettingInfo)
                {
                    connectSettingInfo = value;
                }
            }
        }

        #endregion
        
        #region Field

        /// <summary>
        /// The long.MinValue initializer never survives construction, because the constructor sets
        /// the field to 0.
        /// </summary>
        private long fileVersion = long.MinValue;
        private DeviceSetting deviceSetting;
        private ConnectSettingInfo connectSettingInfo;
        
        #endregion

        #region Constructor

        /// <summary>
        /// Setting File
        /// </summary>
        public RealTimeMonitorSettingInfo()
        {
            // Creating both child objects here lets callers such as RealTimeMonitorSettingWriter
            // fill DeviceSetting.Devices and ConnectSettingInfo without null checks.
            fileVersion = 0;
            deviceSetting = new DeviceSetting();
            connectSettingInfo = new ConnectSettingInfo();
        }

        #endregion
    }

    /// <summary>
    /// Connect Setting
    /// </summary>
    public class ConnectSettingInfo
    {
        #region Element

        /// <summary>
        /// ConnectInfo
        /// </summary>
        [XmlElement(ElementName = "ConnectInfo", Type = typeof(string))]
        public string ConnectInfo
        {
            get
            {
                return connectInfo;
            }
            set
            {
                if (value != connectInfo)
                {
                    connectInfo = value;
                }
            }
        }

        /// <summary>
        /// RetryCount
        /// </summary>
        [XmlElement(ElementName = "RetryCount", Type = typeof(long))]
        public long RetryCount
        {
            get
            {
                return retryCount;
            }
            set
            {
                if (value != retryCount)
                {
                    retryCount = value;
                }
            }
        }

        /// <summary>
        /// MultiCpuInfo
        /// </summary>
        [XmlElement(ElementName = "MultiCpuInfo", Type = typeof(long))]
        public long MultiCpuInfo
        {
            get
            {
                return multiCpuInfo;
            }
            set
            {
                if (value != multiCpuInfo)
                {
                    multiCpuInfo = value;
                }
            }
        }

        /// <summary>
        /// GXW3ProjectPath
        /// </summary>
        [XmlElement(ElementName = "GXW3ProjectPath", Type = typeof(string))]
        public string GXW3ProjectPath
        {
            get
            {
                return gxw3ProjectPath;
            }
            set
            {
                if (value != gxw3ProjectPath)
                {
                    gxw3ProjectPath = value;
                }
            }
        }

        #endregion

        #region Field

        private string connectInfo= string.Empty;
        /// <summary>
        /// As with fileVersion, the constructor replaces these long.MinValue initializers with 0.
        /// </summary>
        private long retryCount = long.MinValue;
        private long multiCpuInfo = long.MinValue;
        private string gxw3ProjectPath = string.Empty;

        #endregion

        #region Constructor

        public ConnectSettingInfo()
        {
            connectInfo = string.Empty;
            retryCount = 0;
            multiCpuInfo = 0;
            GXW3ProjectPath = string.Empty;
        }
        #endregion
    }
    
    /// <summary>
    /// Device Setting
    /// </summary>
    public class DeviceSetting
    {
        /// <summary>
        /// Because the list has an XmlElement attribute, each Device becomes a direct child of
        /// DeviceSetting with no wrapping list element.
        /// </summary>
        private List<Device> devices;

        /// <summary>
        /// Device Setting
        /// </summary>
        /// <value>Setting List</value>
        [XmlElement(ElementName = "Device", Type = typeof(Device))]
        public List<Device> Devices
        {
            get
            {
                return devices;
            }
            set
            {
                if (value != devices)
                {
                    devices = value;
                }
            }
        }

        /// <summary>
        /// Device Setting
        /// </summary>
        public DeviceSetting()
        {
            // Starting with an empty list lets the writer call Add directly; an empty list
            // serializes as a DeviceSetting element with no children.
            this.devices = new List<Device>();
        }
    }

    /// <summary>
    /// Device
    /// </summary>
    public class Device
    {
        /// <summary>
        /// With these defaults, a Device made by the parameterless constructor has empty names and
        /// DeviceType Empty; the writer sets only one of the two names for each entry.
        /// </summary>
        private string labelName = string.Empty;
        private string deviceName = string.Empty;
        private DeviceType deviceType = DeviceType.Empty;

        #region Element

        /// <summary>
        /// Label
        /// </summary>
        /// <value>Label String</value>
        [XmlAttribute("LabelName")]
        public string LabelName
        {
            get
            {
                return labelName;
            }
            set
            {
                if (value != labelName)
                {
                    labelName = value;
                }
            }
        }

        /// <summary>
        /// Device
        /// </summary>
        /// <value>Device String</value>
        [XmlAttribute("DeviceName")]
        public string DeviceName
        {
            get
            {
                return deviceName;
            }
            set
            {
                if (value != deviceName)
                {
                    deviceName = value;
                }
            }
        }

        /// <summary>
        /// Device Type
        /// </summary>
        [XmlAttribute("DeviceType")]
        public DeviceType DeviceType
        {
            get
            {
                return deviceType;
            }
            set
            {
                if (value != deviceType)
                {
                    deviceType = value;
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Device
        /// </summary>
        public Device()
        {
        }

        /// <summary>
        /// Device
        /// </summary>
        public Device(string label, string device, DeviceType type)
        {
            // Stores the arguments as given, null strings included, and bypasses the property
            // setters.
            this.labelName = label;
            this.deviceName = device;
            this.deviceType = type;
        }

        #endregion
    }

}
