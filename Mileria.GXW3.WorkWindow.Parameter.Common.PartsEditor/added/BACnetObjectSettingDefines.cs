// Missing from this assembly's files: the names the BACnet object setting editor reads its window
// information and input checks by (values chosen). One input kind numbering, the parts editors'
// INPUT_TYPE (AutoRefreshDefines.cs), serves the attribute's GetInputType, the item info's TryParse
// (BACnetAttribInputType) and the control's grid (BACInputType, whose cells the control aligns by
// kind: 1 and 3 and 4 right, 2 left, others as the row header): TYPE_WORD an unsigned number,
// TYPE_NO free text, TYPE_COMBO a choice of the item's combo list, TYPE_ERR a real number. The item kinds are the values the parameter data's BACnet window information gives
// each setting item (dwItemType; 7 a combo whose default is a combo item ID, as InitializeItem
// reads it). The check results are the codes TryParse hands to CheckerAccessor.MakeUIError.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>The input kinds TryParse checks a typed value by.</summary>
    public enum BACnetAttribInputType
    {
        INPUT_TYPE_UINT = (int)INPUT_TYPE.TYPE_WORD,
        INPUT_TYPE_STRING = (int)INPUT_TYPE.TYPE_NO,
        INPUT_TYPE_COMBO = (int)INPUT_TYPE.TYPE_COMBO,
        INPUT_TYPE_FLOAT = (int)INPUT_TYPE.TYPE_ERR,
    }

    /// <summary>The input kinds the control limits keys and sets combo lists by.</summary>
    public static class BACInputType
    {
        public const ushort LIMIT_NUMERIC = (ushort)INPUT_TYPE.TYPE_WORD;
        public const ushort LIMIT_LIST = (ushort)INPUT_TYPE.TYPE_COMBO;
    }

    /// <summary>The kinds of setting item the BACnet window information gives (dwItemType).</summary>
    public enum ITEMINPUT_TYPE
    {
        ITEM_INPUT_TYPE_COMPLEX_TEXTBOX = 1,
        ITEM_INPUT_TYPE_COMPLEX_TEXTBOX_BYTE = 2,
        ITEM_INPUT_TYPE_COMPLEX_TEXTBOX_WORD = 3,
        ITEM_INPUT_TYPE_ERROR = 4,
        ITEM_INPUT_TYPE_COMBO = 7,
    }

    /// <summary>TryParse's results: 13 a value out of range, 10 a required entry left empty.</summary>
    public enum KindOfError : uint
    {
        KIND_OF_ERROR_NONE = 0,
        KIND_OF_ERROR_VALUE = 13,
        KIND_OF_ERROR_DEFAULT_CELL = (uint)CheckerAccessor.ErrorNo.ParameterInputDataAllow,
    }
}
