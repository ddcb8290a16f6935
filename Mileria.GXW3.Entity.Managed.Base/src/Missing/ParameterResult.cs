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

namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
    /// <summary>
    /// The result of one row of a cam-profile (operate profile) comparison, in the same
    /// "ParameterResult" column (118): the profile's point kept, deleted, changed or added, the
    /// point-number row, a group whose rows are all the same, and the row that says the list was
    /// cut at its limit. The numbers are chosen (AllCommon as ParameterResult.ALL_COMMON).
    /// </summary>
    public enum eResultMessage
    {
        Retention = 0,
        Deletion = 1,
        Different = 2,
        Addition = 3,
        Number = 4,
        AllCommon = ParameterResult.ALL_COMMON,
        CountOver = 6,
    }
}
