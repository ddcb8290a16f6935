// The memory card pages' grid columns (image 0, item name 1, CPU drive 2 and intelligent drive 4
// hidden on these pages, memory card drive 3 as the execute check, 4 as the second port's check)
// and the detail state their slave unit tree takes (two buttons, as the online pages pass).
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class TabPageMemCard
    {
        protected const int COLUMN_ITEM_NAME = 1;
        protected const int COLUMN_EXECUTE = 3;
        protected const int COLUMN_MULTIPORT = 4;
        protected const int ITEM_LEVEL = 2;
    }
}
