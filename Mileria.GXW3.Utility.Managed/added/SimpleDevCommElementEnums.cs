// Missing from the first commit, written from the protocol setting dialog's element dialogs (269
// ElementConvertNotDialog): the non-conversion element's frame types (as the protocol setting
// dialog opens that dialog for 0x41 and 0x49; a constant element is the fixed data type 0x16), the
// packet's send/receive type (0 send, 1 receive, as ST_PARAM_SIM_DEV_COMM_PACKET_TYPE), its
// storage unit and byte swap codes (as the SDCL import writes ucDataStorageUnit and ucByteSwap),
// and the element checks' error codes (SimpleDevCommFunction.CheckElementName: 1 empty, 2 control
// character; CheckBitDeviceUnit: 5 device number corrected).
namespace Mileria.GXW3.Utility.Managed.SimpleDevComm
{
    public enum EnumSimpleDevCommElementType : byte
    {
        Constant = 0x16,
        DeviceNotConvert = 0x41,
        DeviceVariableNotConvert = 0x49,
    }

    public enum EnumSimpleDevCommPrtclType : byte
    {
        Tx = 0,
        Rx = 1,
    }

    public enum EnumSimpleDevCommConvertSize : byte
    {
        Byte = 0,
        Word = 1,
    }

    public enum EnumSimpleDevCommByteSwap : byte
    {
        NotConvert = 0,
        UpDownByte = 1,
        UpDownByteWord = 2,
        UpDownByteWordUpDownByte = 3,
    }

    public enum EnumElementErrorCode : uint
    {
        Empty = 1,
        ControlCharOrIllegalChar = 2,
        ArrangeDeviceName = 5,
    }
}
