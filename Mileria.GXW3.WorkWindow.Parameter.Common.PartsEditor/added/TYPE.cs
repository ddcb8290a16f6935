// Missing from this assembly's files: the item kinds of a channel parameter window item
// (ST_PARAM_WNDINFO_CHANNEL_ITEM.wItemType) that ParameterChannelItemInfo picks its item class by.
// Numbered in the order of its class table from 1 (0 ends that table).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public static class TYPE
    {
        public const ushort ITEM_TYPE_BIT = 1;
        public const ushort ITEM_TYPE_INTEGER = 2;
        public const ushort ITEM_TYPE_UINTEGER = 3;
        public const ushort ITEM_TYPE_TIME = 4;
        public const ushort ITEM_TYPE_STRING = 5;
        public const ushort ITEM_TYPE_COMBO_BOOL = 6;
        public const ushort ITEM_TYPE_COMBO_UINT = 7;
        public const ushort ITEM_TYPE_EMPTY = 8;
        public const ushort ITEM_TYPE_OPENPOPUP = 9;
        public const ushort ITEM_TYPE_UINTEGER_HEX = 10;
        public const ushort ITEM_TYPE_DEVICE_STRING = 11;
        public const ushort ITEM_TYPE_NO = 12;
        public const ushort ITEM_TYPE_BLANK = 13;
    }
}
