using System;
using System.Collections.Generic;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>Kind of connection point a unit offers (native ECONNECTPOINTTYPE).</summary>
    public enum ConnectPointType
    {
        ECONNECTPOINTTYPE_NON,
        ECONNECTPOINTTYPE_SERIAL,
        ECONNECTPOINTTYPE_AS_LINK,
    }

    /// <summary>Kind of a base-less unit.</summary>
    public enum BaselessUnitType
    {
        TYPE_NONE,
        PowerSupplyUnit,
        PowerDistributionUnit,
        SIUnit,
        SOUnit,
    }

    /// <summary>Kind of a base-less FX unit.</summary>
    public enum BaselessFXUnitType
    {
        TYPE_NONE,
    }

    /// <summary>Kind of a base-less option.</summary>
    public enum BaselessOptionType
    {
        OPTION_TYPE_NONE,
    }

    /// <summary>Kind of a base-less end cover.</summary>
    public enum BaselessEndCoverType
    {
        TYPE_NONE,
    }

    /// <summary>Kind of an accessory.</summary>
    public enum AccessoryType
    {
        TYPE_NONE,
    }

    /// <summary>CC-Link station role of a unit's parameter.</summary>
    public enum ECCLinkType
    {
        Master,
        IE_Master,
    }

    /// <summary>Link direct device setting of a unit's parameter.</summary>
    public enum ELinkDirectDevice
    {
        None,
    }

    /// <summary>Device label collection setting of a unit's parameter.</summary>
    public enum EDeviceLabelCollection
    {
        None,
    }

    /// <summary>Device label operation setting of a unit's parameter.</summary>
    public enum EDeviceLabelOperation
    {
        None,
    }

    /// <summary>Base of the property blocks an SC object carries; the type says which block it is.</summary>
    [Serializable]
    public abstract class SCPropertyInfo : ICloneable
    {
        private PropertyType m_ePropertyType;

        public PropertyType PropertyType
        {
            get { return m_ePropertyType; }
        }

        protected SCPropertyInfo()
            : this(PropertyType.EPROPERTY)
        {
        }

        protected SCPropertyInfo(PropertyType propertyType)
        {
            m_ePropertyType = propertyType;
        }

        protected SCPropertyInfo(SCPropertyInfo src)
        {
            m_ePropertyType = src.m_ePropertyType;
        }

        public abstract object Clone();
    }

    /// <summary>Host a GOT connects to.</summary>
    [Serializable]
    public class SCParameterHost : SCParameterInfo
    {
        public ParameterConnecType ConnectType { get; set; }

        public uint ConnectionObjectID { get; set; }

        public uint ConnectPointPos { get; set; }

        public SCParameterHost()
            : base(ParameterType.EPARAMETERHOST)
        {
        }

        public SCParameterHost(SCParameterHost src)
            : this()
        {
            ConnectType = src.ConnectType;
            ConnectionObjectID = src.ConnectionObjectID;
            ConnectPointPos = src.ConnectPointPos;
        }

        public override object Clone()
        {
            return new SCParameterHost(this);
        }
    }

    /// <summary>One communication channel of a GOT.</summary>
    [Serializable]
    public class SCParameterCH : SCParameterInfo
    {
        public uint IF { get; set; }

        public uint Driver { get; set; }

        public uint StationNo { get; set; }

        public int GOTNwType { get; set; }

        public uint PortNo { get; set; }

        public List<byte> IPAddress { get; set; }

        public uint ConnectionObjectID { get; set; }

        public uint ConnectPointPos { get; set; }

        public uint ConnectionObjectID2 { get; set; }

        public uint ConnectPointPos2 { get; set; }

        public uint TransmitSpeed { get; set; }

        public uint ModeSettings { get; set; }

        public uint ExtentCycle { get; set; }

        public uint OccupiedStation { get; set; }

        public SCParameterCH()
            : base(ParameterType.EPARAMETERCH)
        {
            IPAddress = new List<byte>();
        }

        public SCParameterCH(SCParameterCH src)
            : this()
        {
            IF = src.IF;
            Driver = src.Driver;
            StationNo = src.StationNo;
            GOTNwType = src.GOTNwType;
            PortNo = src.PortNo;
            IPAddress = new List<byte>(src.IPAddress);
            ConnectionObjectID = src.ConnectionObjectID;
            ConnectPointPos = src.ConnectPointPos;
            ConnectionObjectID2 = src.ConnectionObjectID2;
            ConnectPointPos2 = src.ConnectPointPos2;
            TransmitSpeed = src.TransmitSpeed;
            ModeSettings = src.ModeSettings;
            ExtentCycle = src.ExtentCycle;
            OccupiedStation = src.OccupiedStation;
        }

        public override object Clone()
        {
            return new SCParameterCH(this);
        }
    }
}

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>Properties of one data item (a system configuration) as the project keeps them.</summary>
    [Serializable]
    public class DataProperty
    {
        public ObjectID ObjectID { get; set; }

        public string DataName { get; set; }

        public string Title { get; set; }

        public ulong FileTime { get; set; }

        public string Comment { get; set; }

        /// <summary>Properties proper to the kind of data, e.g. a SystemConfigProperty.</summary>
        public ProperProperty ProperProperty { get; set; }

        public DataProperty()
        {
            ObjectID = new ObjectID();
            DataName = string.Empty;
            Title = string.Empty;
            Comment = string.Empty;
            ProperProperty = new SystemConfigProperty();
        }
    }

    /// <summary>Base of the properties proper to one kind of data.</summary>
    [Serializable]
    public class ProperProperty
    {
    }

    /// <summary>View settings stored with a system configuration: zoom, centre and window frame.</summary>
    [Serializable]
    public class SystemConfigProperty : ProperProperty
    {
        public float Zoom { get; set; }

        public System.Drawing.PointF CenterPoint { get; set; }

        public int Style { get; set; }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }

        public SystemConfigProperty()
        {
            Zoom = 100f;
        }
    }
}

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>How a unit is shown in the diagram.</summary>
    public enum DisplayUnitType
    {
        None,
    }

    /// <summary>Routing parameter of a unit: transfer and broadcast networks.</summary>
    [Serializable]
    public class SCParameterRouting : SCParameterInfo
    {
        public uint TransferNwNo { get; set; }

        public uint BroadcastNwNo { get; set; }

        public uint BroadcastStationNo { get; set; }

        public ParameterRoutingType ParameterRoutingType { get; set; }

        public SCParameterRouting()
            : base(ParameterType.EPARAMETERROUTING)
        {
        }

        public SCParameterRouting(SCParameterRouting src)
            : this()
        {
            TransferNwNo = src.TransferNwNo;
            BroadcastNwNo = src.BroadcastNwNo;
            BroadcastStationNo = src.BroadcastStationNo;
            ParameterRoutingType = src.ParameterRoutingType;
        }

        public override object Clone()
        {
            return new SCParameterRouting(this);
        }
    }

    /// <summary>Result of an operation judgement in the native editor.</summary>
    public enum EOpFncJudge
    {
        EM_JUDGE_NORMAL = 0,
    }

    /// <summary>Package kind of a CPU unit.</summary>
    public enum EPackageType
    {
        EM_PACKAGE_NONE = 0,
    }
}
