// The MIL block storage: its class is in no part of the first commit. Body (258) only holds a
// field of this type, left null; the MIL storage callers use is the element's IMilStorage
// (Body.GetMilStorage), so no member is written here.
namespace Mileria.GXW3.Utility.Managed.Storage.Mil
{
    public partial class MilStorage
    {
    }
}
