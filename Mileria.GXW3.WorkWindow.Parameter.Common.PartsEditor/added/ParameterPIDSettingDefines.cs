// Missing from this assembly's files: the item kinds the PID setting editor
// (ParameterPIDSettingControl.BuildCell/UpdateCell) builds its cells by. Its items are channel
// items (ParameterChannelItemInfo.ItemType), so each kind carries the number of the channel item
// kind the channel editor (ChannelParameterControl.BuildCell) builds the same cell for: the title
// row, the WORD value shown as its index (35), the four combo kinds and the eight kinds that open a
// linked editor ("..." button), in the order the channel editor lists them. The edit and the
// masked kinds follow.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public enum ENUM_ELEMENT_ITEM_TAG : ushort
    {
        ELEMENT_CATEGORY = TYPE.ITEM_TYPE_NO,
        ELEMENT_VALUE = 35,
        ELEMENT_NUMLIST = TYPE.ITEM_TYPE_COMBO_UINT,
        ELEMENT_TEXTLIST = TYPE.ITEM_TYPE_COMBO_BOOL,
        ELEMENT_DATALIST = TYPE.ITEM_TYPE_BIT,
        ELEMENT_NUMTEXT = (ushort)ItemControlKind.ItemControlKind_BitCheckBox,
        ELEMENT_RADABLELIST = TYPE.ITEM_TYPE_OPENPOPUP,
        ELEMENT_NUMRNGLIST = 13,
        ELEMENT_OPNUMLIST = (ushort)ItemControlKind.ItemControlKind_ListEditBitRange,
        ELEMENT_OPENUMLIST = 20,
        ELEMENT_AXISNUMLIST = 21,
        ELEMENT_ENCODERNUMLIST = 22,
        ELEMENT_LABELLIST = 23,
        ELEMENT_LINKLIST = TYPE.ITEM_TYPE_EMPTY,
        ELEMENT_DATAEDIT = TYPE.ITEM_TYPE_STRING,
        ELEMENT_NULL = 36,
    }
}
