// The item kinds the framework reports per column (Arg_Int_Array_ItemType); in no part. 236 maps
// the list kinds to a combo cell and the colour box to a colour cell; 0 is a plain text item.
namespace Mileria.GXW3.Controller.GridData.Managed.IDA
{
    public static class FactoryItem
    {
        public enum ItemType
        {
            MCItemTypeList = 1,
            MCItemTypeMultiList = 2,
            MCColorBox = 3
        }
    }
}
