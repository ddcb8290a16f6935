// The catalogue keys GetSupportInfo takes as (document, function) numbers, named as the parts use
// them. The common document is 1, as the parts that pass plain numbers show; the function numbers
// are not in the first commit, so each name here has a number of its own that the catalogue answers
// for like any other.
namespace Mileria.GXW3.HardwareInfo.Managed
{
    public static class SupportFunction
    {
        public enum UNIT_ID : uint
        {
            COMMON = 1,
        }

        public enum COMMON_SUPPORT_FUNCTION : uint
        {
            CONNECTION_PTN1 = 30100,
        }
    }
}
