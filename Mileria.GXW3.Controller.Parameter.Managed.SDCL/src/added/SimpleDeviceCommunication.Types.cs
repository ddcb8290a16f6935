// The rest of the library file's schema classes (SimpleDeviceCommunication.cs holds the first
// part): the enumerations, the protocol with its packets, and the element kinds' discriminators
// that SDCLDefines.FramTypeDictionary keys the frame types by. Each enumeration's value is the
// parameter byte the controller converts it to; its member names are the texts a library file
// (validated by Service\Managed\SimpleDeviceCommunicationLibrary.xsd) writes.
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

/// <summary>The module the library is made for; its file element carries no content.</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public class SimpleDeviceCommunicationTargetModule
{
}

/// <summary>How the external device is set up (optional, SettingTypeSpecified; nothing reads it):
/// a library file sets it up from the library.</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public enum SimpleDeviceCommunicationExternalDeviceSettingType
{
    Library,
}

[Serializable]
[XmlType(AnonymousType = true)]
public enum SimpleDeviceCommunicationExternalDeviceTransportProtocol
{
    TcpActive,
    Udp,
}

/// <summary>The library texts' languages; the attribute holds the culture name, e.g. "en-US".</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public enum TypeMultilingualStringStringLanguage
{
    [XmlEnum("en-US")]
    enUS,
    [XmlEnum("ja-JP")]
    jaJP,
}

[Serializable]
[XmlType(AnonymousType = true)]
public class SimpleDeviceCommunicationExternalDeviceProtocol
{
    [XmlArray(Form = XmlSchemaForm.Unqualified)]
    [XmlArrayItem("String", Form = XmlSchemaForm.Unqualified, IsNullable = false)]
    public TypeMultilingualStringString[] ProtocolName { get; set; }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public SimpleDeviceCommunicationExternalDeviceProtocolCommunicationType CommunicationType { get; set; }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public SimpleDeviceCommunicationExternalDeviceProtocolTrigger Trigger { get; set; }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public bool AutomaticAddition { get; set; }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public bool ClearSystemReceiveArea { get; set; }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public SimpleDeviceCommunicationExternalDeviceProtocolSendPackets SendPackets { get; set; }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public SimpleDeviceCommunicationExternalDeviceProtocolReceivePackets ReceivePackets { get; set; }
}

[Serializable]
[XmlType(AnonymousType = true)]
public enum SimpleDeviceCommunicationExternalDeviceProtocolCommunicationType
{
    SendAndReceive,
    ReceiveOnly,
    MITUTOYOWIRELESSDIGIMATIC,
}

[Serializable]
[XmlType(AnonymousType = true)]
public enum SimpleDeviceCommunicationExternalDeviceProtocolTrigger
{
    OnRequest,
    FixedInterval,
}

/// <summary>A protocol's one send packet.</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public class SimpleDeviceCommunicationExternalDeviceProtocolSendPackets
{
    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public TypePacket Packet { get; set; }
}

/// <summary>A protocol's receive packets.</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public class SimpleDeviceCommunicationExternalDeviceProtocolReceivePackets
{
    [XmlElement("Packet", Form = XmlSchemaForm.Unqualified)]
    public TypePacket[] Packet { get; set; }
}

/// <summary>ST_PARAM_SIM_DEV_COMM_CODE_TYPE: ASCII hexadecimal, ASCII decimal, binary.</summary>
[Serializable]
public enum TypeCodeType
{
    AsciiHex,
    AsciiDec,
    Hex,
}

/// <summary>ST_PARAM_SIM_DEV_COMM_DATA_ORDER: forward, reverse, byte-swapped.</summary>
[Serializable]
public enum TypeDataFlow
{
    Forward,
    Reverse,
    ByteSwap,
}

/// <summary>A variable's length: fixed (frames 0x41/0x51) or variable (0x49/0x59).</summary>
[Serializable]
public enum TypeFixedOrVariable
{
    Fixed,
    Variable,
}

/// <summary>A static data's value as entered: text (frame 0x16) or hexadecimal (0x18).</summary>
[Serializable]
public enum TypeElementInputMethod
{
    Ascii,
    Hex,
}

/// <summary>The check code's calculation: CRC (frame 0x30), BCC (0x31), CRC for Modbus (0x34).</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public enum TypeElementsCheckCodeProcessingMethod
{
    CRC,
    BCC,
    CrcModbus,
}

/// <summary>ST_PARAM_SIM_DEV_COMM_COMPLEMENT: none, one's, two's complement.</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public enum TypeElementsCheckCodeComplementOperation
{
    None,
    OnesComplement,
    TwosComplement,
}

/// <summary>ST_PARAM_SIM_DEV_COMM_CONVERSION_SIZE.</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public enum TypeElementsConversionVariableConversionUnit
{
    Word,
    DoubleWord,
    Single,
    Double,
}

/// <summary>ST_PARAM_SIM_DEV_COMM_NUMBERING: decimal or hexadecimal text.</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public enum TypeElementsConversionVariableConversion
{
    Decimal,
    Hexadecimal,
}

/// <summary>ST_PARAM_SIM_DEV_COMM_FILL_CHARACTER.</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public enum TypeElementsConversionVariableBlankPaddedCharacter
{
    Zero,
    Space,
}

/// <summary>ST_PARAM_SIM_DEV_COMM_SIGN_CHARACTER.</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public enum TypeElementsConversionVariableSignCharacter
{
    None,
    Sign,
    Plus,
    Zero,
    Space,
}

/// <summary>ST_PARAM_SIM_DEV_COMM_DELIMITER.</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public enum TypeElementsConversionVariableDelimiter
{
    None,
    Comma,
    Space,
}

/// <summary>ST_PARAM_SIM_DEV_COMM_STORAGEUNIT.</summary>
[Serializable]
[XmlType(AnonymousType = true)]
public enum TypeElementsNonConversionVariableUnitOfStoredData
{
    LowerByte,
    Word,
}

// The discriminators SDCLDefines.FramTypeDictionary pairs with each element class: the value of
// the element's InputMethod, FixedOrVariable or ProcessingMethod (0 for the kinds with one frame).
public partial class TypeElementsStaticData
{
    public enum SendReceiveType
    {
        SendOnly = TypeElementInputMethod.Ascii,
        SendRecive = TypeElementInputMethod.Hex,
    }
}

public partial class TypeElementsLength
{
    public enum PacketType
    {
        Send = 0,
    }
}

public partial class TypeElementsLength_Ex
{
    public enum PacketType_Ex
    {
        ReceiveLength = 0,
    }
}

public partial class TypeElementsNonConversionVariable
{
    public enum PacketType
    {
        Send = TypeFixedOrVariable.Fixed,
        Receive = TypeFixedOrVariable.Variable,
    }
}

public partial class TypeElementsConversionVariable
{
    public enum PacketType
    {
        Send = TypeFixedOrVariable.Fixed,
        Receive = TypeFixedOrVariable.Variable,
    }
}

public partial class TypeElementsNonVerifiedReception
{
    public enum PacketType
    {
        Send = 0,
    }
}

public partial class TypeElementsCheckCode
{
    public enum PacketType
    {
        Send = TypeElementsCheckCodeProcessingMethod.CRC,
        Receive = TypeElementsCheckCodeProcessingMethod.BCC,
        Exclusive = TypeElementsCheckCodeProcessingMethod.CrcModbus,
    }
}
