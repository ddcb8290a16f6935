// Constants the offset/gain cab handler names that its file does not hold.
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeR
{
    /// <summary>
    /// The CPU series a unit code filter entry is for (wCPUSeries): the other versions of this
    /// handler fill the same filter entries with 2.
    /// </summary>
    enum CPUSeries : ushort
    {
        Q = 2,
    }

    /// <summary>
    /// The system information tables read per slot. Their numbers are not in the first commit:
    /// chosen next to the intelligent-unit execute information (1793) the FXV handler reads.
    /// </summary>
    enum targetUnitSystemNo : ushort
    {
        SWINFO = 0x0702,
        FUNCTION_VERSION = 0x0703,
    }
}
