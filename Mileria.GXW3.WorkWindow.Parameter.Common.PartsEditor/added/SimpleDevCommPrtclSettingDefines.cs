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
    /// opens it for 0x16 to 0x18): text 0x16 and hexadecimal 0x18, as the SDCL import stores a
    /// static data element entered as text or as hex; 0x17, the one left, is the element with no
    /// code type chosen yet.
    /// </summary>
    public enum COMM_FRAME_KIND : byte
    {
        ASCII = 0x16,
        ANY = 0x17,
        HEX = 0x18,
    }
}
