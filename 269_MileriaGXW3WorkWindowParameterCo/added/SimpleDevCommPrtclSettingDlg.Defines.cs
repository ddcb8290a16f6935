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

        /// <summary>A packet's element count limit (the element dialogs' ranges run to element 32).</summary>
        private enum MaxElementNum
        {
            ELEMENT_MAX = 32,
        }
    }
}
