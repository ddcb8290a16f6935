/*
 * Fixed grid column indexes, from the node column at 0 to the CPU number column at 8.
 */
namespace EVNORIX3ConnectionSetting
{
    /// <summary>
    /// グリッドの列番号
    /// </summary>
    public enum ColNum
    {
        Node = 0,
        Message = 1,
        SystemNo = 2,
        IsSystemMatch = 3,
        Code = 4,
        ExCode = 5,
        Series = 6,
        SlotNo = 7,
        CpuNo = 8,
    }
}
