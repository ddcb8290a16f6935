// Missing from this assembly's files, written from the protocol setting dialog's child dialogs:
// the element name check's return codes (SimpleDevCommFunction.CheckElementName: 0 no error, 1 empty
// name, 2 control character; the dialogs report 2 with the name conflict message) and the packet
// element frame types of the error check code element (0x30/0x31 sum check, 0x34 CRC, as the
// protocol setting dialog's FRAME_TYPE numbers them).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public enum PartsEditorRetCode : uint
    {
        Succeed = 0,
        ElemtIsEmpty = 1,
        ElemtIsConflict = 2,
    }

    public static class SimpleDevCommParameter
    {
        public const byte PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30 = 0x30;
        public const byte PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x31 = 0x31;
        public const byte PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34 = 0x34;
    }
}

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// The fixed data element's frame types (ElementGeneralDialog; the protocol setting dialog
    /// opens it for 0x16 to 0x18): 0x16 as the frame type selection hands a new fixed data element
    /// (no code type yet), 0x17 ASCII text, 0x18 hexadecimal bytes.
    /// </summary>
    public enum COMM_FRAME_KIND : byte
    {
        ANY = 0x16,
        ASCII = 0x17,
        HEX = 0x18,
    }
}
