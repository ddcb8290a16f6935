// Stand-in for the project database's slave unit record of the PLC data operation dialog, as
// part 160's Module1 functions hold it in a list (the value 8 bytes into the node).
namespace Mileria.GXW3.Entity.Native.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    public struct SlaveUnitItemData { }
}
