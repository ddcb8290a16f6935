// Intermediate parameter holders the common parameter window (266, EntityAccessor) exchanges with
// the parameter engine and no part declared, in the form of CGCParam_IntermediateParam_IPFilterSetting.
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <summary>One event history filter setting (as 269's event history filter editor reads and writes it).</summary>
    public class ST_PARAM_EVENTHISTORYFILTER_SETTING
    {
        /// <summary>The module's start I/O number (4095: no module specified).</summary>
        public uint XYNo;
        /// <summary>The first and last event code of the range (-1: none).</summary>
        public int StartEventCode;
        public int EndEventCode;
        /// <summary>The excluded event codes (-1: an empty entry).</summary>
        public List<int> ExcludeEventCodes = new List<int>();
    }

    /// <summary>Intermediate holder of the event history filter setting list passed to and from the parameter engine.</summary>
    public class CGCParam_IntermediateParam_EventHistoryFilterSetting : CGCParam_IntermediateParam
    {
        private List<ST_PARAM_EVENTHISTORYFILTER_SETTING> m_List;

        public CGCParam_IntermediateParam_EventHistoryFilterSetting()
        {
            SetIntermediateType((uint)35);
            this.m_List = new List<ST_PARAM_EVENTHISTORYFILTER_SETTING>();
        }

        public virtual uint AddData(ST_PARAM_EVENTHISTORYFILTER_SETTING stData)
        {
            this.m_List.Add(stData);
            return (uint)0;
        }

        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            lpdwListSize = (uint)this.m_List.Count;
            return (uint)0;
        }

        public virtual uint GetAtData(uint dwIndex, ref ST_PARAM_EVENTHISTORYFILTER_SETTING lpstData)
        {
            lpstData = this.m_List[(int)dwIndex];
            return (uint)0;
        }
    }

    /// <summary>One BACnet object setting.</summary>
    public class ST_PARAM_BACNET_OBJECT_SETTING
    {
        // The members 269's BACnet object setting editor reads and writes: the object kind
        // (BACnetObjectType), the row's set number, its instance number and name, and the
        // settings of its kind (only the one of the object kind is used).
        public uint dwBACnetObjectType;
        public ushort wSetNo;
        public uint dwInstanceNo;
        public string szObjectName;
        public ST_PARAM_BACNET_ACCUMULATOR_OBJECT stAccumulatorObjectSetting;
        public ST_PARAM_BACNET_ANALOG_OBJECT stAnalogObjectSetting;
        public ST_PARAM_BACNET_BINARY_OBJECT stBinaryObjectSetting;
        public ST_PARAM_BACNET_MULTISTATE_OBJECT stMultistateObjectSetting;
    }

    /// <summary>An Accumulator object's settings (units select 10: the units typed as a number).</summary>
    public struct ST_PARAM_BACNET_ACCUMULATOR_OBJECT
    {
        public uint dwScale;
        public uint dwUnitsSelect;
        public uint dwUnits;
        public uint dwMaxPresValue;
    }

    /// <summary>An analog input, output or value object's settings.</summary>
    public struct ST_PARAM_BACNET_ANALOG_OBJECT
    {
        public uint dwUnitsSelect;
        public uint dwUnits;
        public float fRelinquishDefault;
    }

    /// <summary>A binary input, output or value object's settings.</summary>
    public struct ST_PARAM_BACNET_BINARY_OBJECT
    {
        public ushort wPolarity;
        public string szInactiveText;
        public string szActiveText;
        public uint dwMinimumOffTime;
        public uint dwMinimumOnTime;
        public ushort wRelinquishDefault;
    }

    /// <summary>A multi-state input or output object's settings.</summary>
    public struct ST_PARAM_BACNET_MULTISTATE_OBJECT
    {
        public uint dwNumberOfStates;
        public string szStateText;
        public uint dwRelinquishDefault;
    }

    /// <summary>Intermediate holder of the BACnet object setting list passed to and from the parameter engine.</summary>
    public class CGCParam_IntermediateParam_BACnetObjectSetting : CGCParam_IntermediateParam
    {
        private List<ST_PARAM_BACNET_OBJECT_SETTING> m_List;

        public CGCParam_IntermediateParam_BACnetObjectSetting()
        {
            SetIntermediateType((uint)36);
            this.m_List = new List<ST_PARAM_BACNET_OBJECT_SETTING>();
        }

        public virtual uint AddBACnetObjectSetting(ST_PARAM_BACNET_OBJECT_SETTING stData)
        {
            this.m_List.Add(stData);
            return (uint)0;
        }

        public virtual uint GetBACnetObjectSettingListSize(ref uint lpdwListSize)
        {
            lpdwListSize = (uint)this.m_List.Count;
            return (uint)0;
        }

        public virtual uint GetBACnetObjectSettingListAt(uint dwIndex, ref ST_PARAM_BACNET_OBJECT_SETTING lpstData)
        {
            lpstData = this.m_List[(int)dwIndex];
            return (uint)0;
        }
    }

    /// <summary>One MQTT connection setting.</summary>
    public class ST_PARAM_MQTT_CONNECTION_SETTING
    {
        // The members 269's MQTT connection setting editor reads and writes.
        public ushort wConnectionNo;
        /// <summary>How the server is named: by IP address or by host name (a combo item ID).</summary>
        public uint dwServerMethod;
        public uint dwServerIPAddress;
        public string szServerHost;
        public uint dwServerPortNo;
        public string szClientID;
        public string szUserName;
        public string szPassword;
        public bool bServerAuthenticationCheck;
    }

    /// <summary>Intermediate holder of the MQTT connection setting list passed to and from the parameter engine.</summary>
    public class CGCParam_IntermediateParam_MQTTConnectionSetting : CGCParam_IntermediateParam
    {
        private List<ST_PARAM_MQTT_CONNECTION_SETTING> m_List;

        public CGCParam_IntermediateParam_MQTTConnectionSetting()
        {
            SetIntermediateType((uint)37);
            this.m_List = new List<ST_PARAM_MQTT_CONNECTION_SETTING>();
        }

        public virtual uint AddMQTTConnectionSetting(ST_PARAM_MQTT_CONNECTION_SETTING stData)
        {
            this.m_List.Add(stData);
            return (uint)0;
        }

        public virtual uint GetMQTTConnectionSettingListSize(ref uint lpdwListSize)
        {
            lpdwListSize = (uint)this.m_List.Count;
            return (uint)0;
        }

        public virtual uint GetMQTTConnectionSettingListAt(uint dwIndex, ref ST_PARAM_MQTT_CONNECTION_SETTING lpstData)
        {
            lpstData = this.m_List[(int)dwIndex];
            return (uint)0;
        }
    }
}
