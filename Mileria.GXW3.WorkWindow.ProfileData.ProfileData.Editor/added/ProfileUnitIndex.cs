// The profile data units' indexes, in the order of ProfileInOutUnit's unit table (/* 0 */ to
// /* 5 */). Not in the first commit; also compiled by link into the electric gear dialog (194).
namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    public enum ProfileUnitIndex : ushort
    {
        UnitIndex_none = 0,
        UnitIndex_mm,
        UnitIndex_in,
        UnitIndex_pls,
        UnitIndex_deg,
        UnitIndex_others,
    }
}
