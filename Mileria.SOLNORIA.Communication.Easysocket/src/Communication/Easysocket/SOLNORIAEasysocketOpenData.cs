using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace Mileria.SOLNORIA.Communication.Easysocket
{
    /// <summary>
    /// Easysocket接続時に使用するOpen情報クラス
    /// </summary>
    [XmlRoot("OpenStructure")]
    public class SOLNORIAEasysocketOpenData
    {
        /// <summary>
        /// NetworkNumber iQ-R専用
        /// </summary>
        public int NetworkNumber { get; set; }
        /// <summary>
        /// StationNumber iQ-R専用
        /// </summary>
        public int StationNumber { get; set; }
        /// <summary>
        /// UnitNumber iQ-R専用
        /// </summary>
        public int UnitNumber { get; set; }
        /// <summary>
        /// ConnectUnitNumber iQ-R専用
        /// </summary>
        public int ConnectUnitNumber { get; set; }
        /// <summary>
        /// IoNumber 共通
        /// </summary>
        public int IONumber { get; set; }
        /// <summary>
        /// CpuType iQ-F専用
        /// </summary>
        public int CpuType { get; set; }
        /// <summary>
        /// UnitType 共通
        /// </summary>
        public int UnitType { get; set; }
        /// <summary>
        /// PacketType 共通
        /// </summary>
        public int PacketType { get; set; }
        /// <summary>
        /// ProtocolType iQ-F専用
        /// </summary>
        public int ProtocolType { get; set; }
        /// <summary>
        /// PortNumber iQ-F専用
        /// </summary>
        public int PortNumber { get; set; }
        /// <summary>
        /// BaudRate iQ-F専用
        /// </summary>
        public int BaudRate { get; set; }
        /// <summary>
        /// DataBits iQ-F専用
        /// </summary>
        public int DataBits { get; set; }
        /// <summary>
        /// Parity iQ-F専用
        /// </summary>
        public int Parity { get; set; }
        /// <summary>
        /// StopBits iQ-F専用
        /// </summary>
        public int StopBits { get; set; }
        /// <summary>
        /// Control 共通
        /// </summary>
        public int Control { get; set; }
        /// <summary>
        /// HostAddress
        /// </summary>
        public string HostAddress { get; set; }
        /// <summary>
        /// CpuTimeOut iQ-R専用
        /// </summary>
        public int CpuTimeOut { get; set; }
        /// <summary>
        /// TimeOut 共通
        /// </summary>
        public int TimeOut { get; set; }
        /// <summary>
        /// BufferSize 共通
        /// </summary>
        public int BufferSize { get; set; }
        /// <summary>
        /// SumCheck
        /// </summary>
        public int SumCheck { get; set; }
        /// <summary>
        /// SourceNetworkNumber iQ-F専用
        /// </summary>
        public int SourceNetworkNumber { get; set; }
        /// <summary>
        /// SourceStationNumber iQ-F専用
        /// </summary>
        public int SourceStationNumber { get; set; }
        /// <summary>
        /// DestinationPortNumber iQ-F専用
        /// </summary>
        public int DestinationPortNumber { get; set; }
        /// <summary>
        /// DestinationIONumber iQ-F専用
        /// </summary>
        public int DestinationIONumber { get; set; }
        /// <summary>
        /// ConnectChannelNumber iQ-F専用
        /// </summary>
        public int ConnectChannelNumber { get; set; }
        /// <summary>
        /// MultiDropChannelNumber iQ-F専用
        /// </summary>
        public int MultiDropChannelNumber { get; set; }
        /// <summary>
        /// ThroughNetworkType iQ-F専用
        /// </summary>
        public int ThroughNetworkType { get; set; }
        /// <summary>
        /// IntelligentPreferenceBit iQ-R専用
        /// </summary>
        public int IntelligentPreferenceBit { get; set; }
        /// <summary>
        /// DidPropertyBit iQ-R専用
        /// </summary>
        public int DidPropertyBit { get; set; }
        /// <summary>
        /// DsidPropertyBit iQ-R専用
        /// </summary>
        public int DsidPropertyBit { get; set; }
    }
}
