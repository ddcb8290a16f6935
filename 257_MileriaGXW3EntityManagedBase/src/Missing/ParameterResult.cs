// The result of one parameter row (the "ParameterResult" column of a parameter comparison's list),
// as the parameter result page (119) reads it; in no part of the first commit. The first five are
// the comparison status codes (0 different, 1 source only, 2 destination only, 3 same, 4 not
// done); ALL_COMMON (a group whose rows are all the same) is chosen after them.
namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
    public enum ParameterResult
    {
        DIFF = 0,
        ONLY_SRC = 1,
        ONLY_DEST = 2,
        COMMON = 3,
        UNKNOWN = 4,
        ALL_COMMON = 5,
    }

}
