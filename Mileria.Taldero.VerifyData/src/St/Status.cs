namespace Mileria.Taldero.VerifyData.St
{
    /// <summary>
    /// The kind of a compared ST line: the comparer's code of each line (ComparedList Item3), the
    /// keys of RowStatusList.
    /// </summary>
    public enum Status
    {
        /// <summary>The line differs between the two files.</summary>
        Difference = 0,
        /// <summary>The line is in the second file (right column) only.</summary>
        OnlyRight = 1,
        /// <summary>The line is in the first file (left column) only.</summary>
        OnlyLeft = 2,
        /// <summary>The line is the same in both files.</summary>
        Common = 3,
    }
}
