// Missing from this assembly's files: the kind of a parts-editor item that
// ParameterItemController.IsShowItemType compares with an item's ItemType code (a UInt16).
// Nothing in the files names a member, so none is written.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public enum TypeItem : ushort
    {
    }
}
