// Missing from the first commit: the protocol setting dialog's constants its pieces use.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class SimpleDevCommPrtclSettingDlg
    {
        /// <summary>An error list entry's protocol, packet or element that does not apply (shown as "-").</summary>
        private const int ERR_INFO_ITEM_NONE = -1;

        /// <summary>
        /// The grid columns as the copy, paste and renumbering code names them, on the dialog's own
        /// column order: the packet's communication number is the send/receive column (7), the
        /// element row's number, frame type, name and value columns are 9 to 12 (the value cell is
        /// the one greyed, the name cell the one set in the regular font, as a new row gets them),
        /// and the three object columns (13 to 15) are the ones copied through their copy
        /// constructors.
        /// </summary>
        private static class ProtocolDataGridViewConstants
        {
            public const int PROTOCOL_NO_COLUMN = (int)DATA_GRID_VIEW_PROTOCOL_COL.PROTOCOL_NO;
            public const int COMMUNICATION_COMMUNICATION_NO_COLUMN = (int)DATA_GRID_VIEW_PROTOCOL_COL.SEND_RECEIVE;
            public const int ELEMENT_NO_COLUMN = (int)DATA_GRID_VIEW_PROTOCOL_COL.ELEMENT_NO;
            public const int COMMUNICATION_NAME_COLUMN = (int)DATA_GRID_VIEW_PROTOCOL_COL.FRAME_TYPE;
            public const int COMMUNICATION_DEVICE_COLUMN = (int)DATA_GRID_VIEW_PROTOCOL_COL.ELEMENT_NAME;
            public const int COMMUNICATION_BIT_UNIT_COLUMN = (int)DATA_GRID_VIEW_PROTOCOL_COL.DEVICE;
            public const int UNIT_COLUMN = (int)DATA_GRID_VIEW_PROTOCOL_COL.DEVICE;
            public const int CONNECTION_SETTING_COLUMN = (int)DATA_GRID_VIEW_PROTOCOL_COL.COMMUNICATION_SET_INSTANCE;
            public const int COMMUNICATION_DATA_OTHER_COLUMN = (int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_ELEMENT_INSTANCE;
            public const int COMMUNICATION_SEND_RECEIVE_COLUMN = (int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_TYPE_INSTANCE;
            public const int PROTOCOL_COL_NUM = (int)DATA_GRID_VIEW_PROTOCOL_COL.COL_MAX;
        }

        /// <summary>A row search's "not found" and an unreadable index (GetRowIndex, the error list update).</summary>
        private static class DefineStringManager_Common
        {
            public const int INDEX_INVALID = -1;
            public const int NG = -1;
        }

        /// <summary>
        /// The element settings' codes the element summary text reads, numbered as the SDCL import
        /// (166) stores them: code type, data order (forward, reverse, byte swap), complement,
        /// conversion size, numbering, fill and sign characters, delimiter and storage unit in
        /// their schema order; the data unit as bit 0, byte 1, word 2, double word 4; the byte swap
        /// as none 0, 2-byte 1, 2-word 2, 4-byte 3; a variable decimal point as 15 (as the import
        /// stores "Variable"), a variable digit count as 0 (the count no fixed length has).
        /// </summary>
        private static class CommonDefinition
        {
            public enum ST_PARAM_SIM_DEV_COMM_CODE_TYPE { ASCII_HEX = 0, ASCII_DEC = 1, HEX = 2 }
            public enum ST_PARAM_SIM_DEV_COMM_DATA_ORDER { DATA_ORDER_HIGH_LOW = 0, DATA_ORDER_LOW_HIGH = 1, DATA_ORDER_HIGH_LOW_BYTESWAPPING = 2 }
            public enum ST_PARAM_SIM_DEV_COMM_COMPLEMENT { COMPLEMENT_NONE = 0, COMPLEMENT_1 = 1, COMPLEMENT_2 = 2 }
            public enum ST_PARAM_SIM_DEV_COMM_CONVERSION_SIZE { CONVERSION_SIZE_WORD = 0, CONVERSION_SIZE_DWORD = 1, CONVERSION_SIZE_SINGLE = 2, CONVERSION_SIZE_DOUBLE = 3 }
            public enum ST_PARAM_SIM_DEV_COMM_NUMBERING { NUMBERING_DEC = 0, NUMBERING_HEX = 1 }
            public enum ST_PARAM_SIM_DEV_COMM_FILL_CHARACTER { FILL_CHARACTER_ZERO = 0, FILL_CHARACTER_SPACE = 1 }
            public enum ST_PARAM_SIM_DEV_COMM_SIGN_CHARACTER { SIGN_CHARACTER_NONE = 0, SIGN_CHARACTER_SIGN = 1, SIGN_CHARACTER_PLUS = 2, SIGN_CHARACTER_ZERO = 3, SIGN_CHARACTER_SPACE = 4 }
            public enum ST_PARAM_SIM_DEV_COMM_DELIMITER { DELIMITER_NONE = 0, DELIMITER_COMMA = 1, DELIMITER_SPACE = 2 }
            public enum ST_PARAM_SIM_DEV_COMM_STORAGEUNIT { STORAGE_UNIT_BYTE = 0, STORAGE_UNIT_WORD = 1 }
            public enum ST_PARAM_SIM_DEV_COMM_DATA_UNIT { DATA_BIT = 0, DATA_BYTE = 1, DATA_WORD = 2, DATA_DWORD = 4 }
            public enum ST_PARAM_SIM_DEV_COMM_BYTESWAPPING { BYTESWAPPING_NONE = 0, BYTESWAPPING_Byte_Word = 1, BYTESWAPPING_2WORD = 2, BYTESWAPPING_4BYTE = 3 }
            public enum ST_PARAM_SIM_DEV_COMM_DIGITS { DIGITS_VARIABLE = 0 }
            public enum ST_PARAM_SIM_DEV_COMM_DIGITPOSITION { DIGITPOSITION_NONE = 0, DIGITPOSITION_VARIABLE = 15 }
        }

        /// <summary>A packet's element count limit (the element dialogs' ranges run to element 32).</summary>
        private enum MaxElementNum
        {
            ELEMENT_MAX = 32,
        }
    }
}
