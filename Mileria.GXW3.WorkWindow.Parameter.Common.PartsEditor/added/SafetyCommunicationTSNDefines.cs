// Missing from this assembly's files: the constants the safety communication TSN variant (its
// item, its station selection item and its dialog) names, written from those callers. Values are
// the ones the base safety communication files already use for the same things
// (SafetyCommunicationValue, SafetyCommunicationRadix, SafetyCommunicationInputType, the base item's
// GetInputType numbering: 0 none, 1 combo, 2 number, 3 text); the grid columns are the TSN dialog's
// own (SafetyCommunicationTSNDialog.Update*). Station codes are this build's own numbering: the
// unit kinds as the TSN dialog reads ST_CCIE_NEXUS_MSF_PARAM.dwStationKind (0 shows the link
// interval and the CPU number, 1 hides them), the partner station types after the base selection
// item's master/slave/repeat (0..2).
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;

namespace Mileria.GXW3.Domain.Managed.Parameter
{
    /// <summary>The parameter data's constants (a partial class: each editor group adds its own file).</summary>
    public static partial class ParameterConstant
    {
        public const string DEVICE_RADIX_DECIMAL = SafetyCommunicationRadix.Radix10;
        public const string DEVICE_RADIX_HEXADECIMAL = SafetyCommunicationRadix.Radix16;

        public const ushort INPUTTYPE_NOINPUT = SafetyCommunicationInputType.Header;
        public const ushort INPUTTYPE_COMBO = SafetyCommunicationInputType.Combo;
        public const ushort INPUTTYPE_EDIT = SafetyCommunicationInputType.Number;
        public const ushort INPUTTYPE_CHAR = SafetyCommunicationInputType.String;

        public const int DISP_COL_SAFETYCOM_TSN_COMMUNICATIONTARGET = 1;
        public const int DISP_COL_SAFETYCOM_TSN_NETWORKNO = 2;
        public const int DISP_COL_SAFETYCOM_TSN_STATIONNO = 3;
        public const int DISP_COL_SAFETYCOM_TSN_IPADDRESS = 4;
        public const int DISP_COL_SAFETYCOM_TSN_COMMUNICATIONDESTINATION = 7;
        public const int DISP_COL_SAFETYCOM_TSN_CPUNO = 8;
        public const int DISP_COL_SAFETYCOM_TSN_OPENTYPE = 9;
        public const int DISP_COL_SAFETYCOM_TSN_TRANSMISSIONINTERVALMONITORINGTIME = 10;
        public const int DISP_COL_SAFETYCOM_TSN_SAFETYREFRESHMONITORINGTIME = 11;
        public const int DISP_COL_SAFETYCOM_TSN_RECEIVEUNITDEVICE = 13;
        public const int DISP_COL_SAFETYCOM_TSN_RECEIVEPOINT = 14;
        public const int DISP_COL_SAFETYCOM_TSN_RECEIVEUNITIONO = 15;
        public const int DISP_COL_SAFETYCOM_TSN_RECEIVEENDIONO = 16;
        public const int DISP_COL_SAFETYCOM_TSN_SENDUNITDEVICE = 17;
        public const int DISP_COL_SAFETYCOM_TSN_SENDPOINT = 18;
        public const int DISP_COL_SAFETYCOM_TSN_SENDUNITIONO = 19;
        public const int DISP_COL_SAFETYCOM_TSN_SENDENDIONO = 20;
        public const int DISP_COL_SAFETYCOM_TSN_SAFETYCODE = 22;

        /// <summary>A row whose communication target is set (0: the row is unused).</summary>
        public const ushort SAFETYCOM_DATA_COMMUNICATIONTARGET_INUSE = 1;
        public const uint SAFETYCOM_DATA_STATIONNO_MIN = 1;
        public const ushort SAFETYCOM_DATA_STATIONTYPE_REMOTE_EIP_SLAVE = (ushort)SafetyCommunicationTSNItemInfo.StationType.NC_EIP_SLAVE;
        public const ushort SAFETYCOM_DATA_OPENTYPE_MASTER = (ushort)ST_PARAM_ENUMCMB_CommunicationOpenType.PARAM_CMB_ID_COMMUNICATIONOPENTYPE_ACTIVE;
        public const ushort SAFETYCOM_DATA_OPENTYPE_SLAVE = (ushort)ST_PARAM_ENUMCMB_CommunicationOpenType.PARAM_CMB_ID_COMMUNICATIONOPENTYPE_PASSIVE;
        public const ushort SAFETYCOM_DATA_VENDCD_UNIDENTIFIED = SafetyCommunicationValue.UINT16_Default;
        public const uint SAFETYCOM_DATA_NAMECD_UNIDENTIFIED = SafetyCommunicationValue.UINT32_Default;
        public const ushort SAFETYCOM_DATA_VERNO_UNIDENTIFIED = SafetyCommunicationValue.UINT16_Default;
        /// <summary>The CPU number's blank entry (key 0 of the TSN item's CPU number list).</summary>
        public const ushort SAFETYCOM_DATA_CPUNO_UNIDENTIFIED = 0;
        /// <summary>A safety code not entered (rows that are no safety CPU store 0).</summary>
        public const uint SAFETYCOM_DATA_SAFETYCODE_NOINPUT = 0;
        /// <summary>A safety CPU row's safety code not yet known (SetSafetyCode stores uint.MaxValue).</summary>
        public const uint SAFETYCOM_DATA_SAFETYCODE_INVALID_NO = uint.MaxValue;
        public const uint SAFETYCOM_DATA_UNITDEVICE_NO_INPUT = SafetyCommunicationValue.DevNo_Default;
        public const uint SAFETYCOM_DATA_POINT_NO_INPUT = SafetyCommunicationValue.Point_Default;
        public const uint SAFETYCOM_DATA_UNITIONO_NO_INPUT = SafetyCommunicationValue.DevNo_Default;
        public const uint SAFETYCOM_DATA_TRANSMISSIONINTERVALMONITORINGTIME_DEF_TSN_CCIEF = SafetyCommunicationValue.TransmissionIntervalMonitoringTimeSIL2Default;
        public const uint SAFETYCOM_DATA_SAFETYREFRESHMONITORINGTIME_DEF_TSN_CCIEF = SafetyCommunicationValue.SafetyRefreshMonitoringTimeTSNDefault;
        public const uint SAFETYCOM_DATA_SAFETYREFRESHMONITORINGTIME_NOINPUT = SafetyCommunicationValue.UINT32_Default;
        public const byte SAFETYCOM_DATA_SAFETYPROTOCOLVERSION_TSN_CCIEF = SafetyCommunicationValue.CCIEFMasterAndLocalSafetyProtocolVersionDefault;
        public const ushort SAFETYCOM_DATA_SDATASIZE_TSN_CCIEF = SafetyCommunicationValue.CCIEFMasterAndLocalSafetySDataSizeDefault;
    }
}

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class SafetyCommunicationTSNItemInfo
    {
        /// <summary>The own unit's kind (NC, NEXUS) and a partner's station type (the rest).</summary>
        public enum StationType : ushort
        {
            NC = 0,
            NEXUS = 1,
            SAFETY_CPU = 3,
            NC_EIP_SLAVE = 4,
            NOTHING = 0xFFFF,
        }

        /// <summary>The partner's machine kind (m_wOpenType).</summary>
        public enum DestinationStationType : ushort
        {
            MASTER = ParameterConstantOpenType.Master,
            SLAVE = ParameterConstantOpenType.Slave,
        }

        /// <summary>The communication target's values (the combo's keys).</summary>
        public static class StationCommunicationType
        {
            public const ushort NOTHING = 0;
            public const ushort INUSE = 1;
        }

        private static class ParameterConstantOpenType
        {
            public const ushort Master = (ushort)ST_PARAM_ENUMCMB_CommunicationOpenType.PARAM_CMB_ID_COMMUNICATIONOPENTYPE_ACTIVE;
            public const ushort Slave = (ushort)ST_PARAM_ENUMCMB_CommunicationOpenType.PARAM_CMB_ID_COMMUNICATIONOPENTYPE_PASSIVE;
        }
    }

    public partial class SafetyCommunicationSelectItemInfo
    {
        /// <summary>Input kinds of the station selection grids (the base item's GetInputType numbering).</summary>
        public const ushort INPUT_TYPE_NONE = 0;
        public const ushort INPUT_TYPE_TEXTBOX = 2;
        public const ushort INPUT_TYPE_TEXTBOX_LEFT = 3;
        public const ushort INPUT_TYPE_TEXTBOX_EX = 4;
        public const ushort INPUT_TYPE_IPADDRESS = 5;
    }

    public partial class SafetyCommunicationTSNSelectItemInfo
    {
        /// <summary>The TSN station selection grid's columns (as its dialog writes the header).</summary>
        public enum LIST_COL_INDEX
        {
            COL_ISSELECT = 0,
            COL_STATIONNO = 1,
            COL_IPADDRESS = 2,
            COL_STATIONTYPE = 3,
            COL_CONNECTIONCOUNT = 4,
            COL_UNITNAME = 5,
        }

        /// <summary>A selectable station's type, after the base item's master (0), slave (1) and repeat (2).</summary>
        public enum StationType : ushort
        {
            CCIETSN = SafetyCommunicationTSNItemInfo.StationType.SAFETY_CPU,
            RCCIETSN = SafetyCommunicationTSNItemInfo.StationType.NC_EIP_SLAVE,
        }
    }
}

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>A TSN network composition station's type (ST_PARAM_NETCCOMPOSITION.dwStationType), as the base selection item numbers it.</summary>
    public enum EST_SAFETY_COMMUNICATION_STATION_TYPE : uint
    {
        MASTER = SafetyCommunicationControllerSettingsStationType.Master,
        SLAVE = SafetyCommunicationControllerSettingsStationType.Slave,
    }

    /// <summary>The partner a TSN station selection offers: the master (a safety CPU) or a remote station.</summary>
    public enum EST_SAFETY_COMMUNICATION_TARGET_TSN : ushort
    {
        MASTER = SafetyCommunicationTSNItemInfo.StationType.SAFETY_CPU,
        REMOTE = SafetyCommunicationTSNItemInfo.StationType.NC_EIP_SLAVE,
    }

    /// <summary>Whether the partner opens the connection at start-up (the open type combo's items).</summary>
    public enum EST_SAFETY_COMMUNICATION_OPEN_TYPE : ushort
    {
        OPEN_AT_STARTUP = ST_PARAM_ENUMCMB_CommunicationOpenType.PARAM_CMB_ID_COMMUNICATIONOPENTYPE_ACTIVE,
        NOT_OPEN_AT_STARTUP = ST_PARAM_ENUMCMB_CommunicationOpenType.PARAM_CMB_ID_COMMUNICATIONOPENTYPE_PASSIVE,
    }
}
