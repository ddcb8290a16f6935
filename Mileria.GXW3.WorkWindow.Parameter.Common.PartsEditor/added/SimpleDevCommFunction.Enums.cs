// Missing from this assembly's files: the element codes the protocol setting's length element
// dialog (ElementLengthDialog) and the protocol delete dialog (ProtocolMultipleDeletes) read from
// SimpleDevCommFunction, written from those callers (values chosen). The length element's frame
// types are the two the protocol setting dialog opens it for (32 and 33); a frame type of 0 is a
// length element not yet set, shown with the defaults. Data lengths count bytes, elements are
// numbered 1 to 32 in a packet, a packet is a request (sent, 0) or a response (received, 1), as
// the packet types of 220's EnumSimpleDevCommPrtclType. Code and order types follow their combo
// lists' order; the data units' presets are the values the dialog reads as presets (up to BCD, and
// ASCII), CUSTOM the one that takes the typed width. A protocol range whose start is past its end
// is reported with the range message (GetErrorMessage's code 2).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class SimpleDevCommFunction
    {
        public enum ELEMENT_TYPE : byte { LENGTH = 0, TYPE_0X20 = 0x20, TYPE_0X21 = 0x21 }

        public enum PACKET_DATA_LENGTH : byte { LENGTH_BYTE = 1, LENGTH_TWOBYTES = 2, LENGTH_THREEBYTES = 3, LENGTH_FOURBYTES = 4 }

        public enum ELEMENT_RANGE : byte { ELEMENT_1 = 1, ELEMENT_32 = 32 }

        public enum ELEMENT_PACKET_TYPE : byte { REQUEST = 0, RESPONSE = 1 }

        public enum ELEMENT_CODE_TYPE : byte { BINARY = 0, BCD = 1, ASCII = 2 }

        public enum ELEMENT_ORDER_TYPE : byte { HIGHT_B = 0, LOW_B = 1, MIDDLE_HIGHT_B = 2 }

        public enum DATA_UNIT_TYPE : byte { Dec = 1, Hex = 2, BCD = 3, ASCII = 4, CUSTOM = 0xFF }

        public enum ErrorCheckMode : uint { ERROR_NUM_START_END_REVERSE = 2 }
    }
}
