namespace Mileria.GXW3.Utility.Managed.ImportExport
{
    /// <summary>The argument ids the import leaves out when it matches a generic FB's parameters by position.</summary>
    internal static class ImportColumn
    {
        /// <summary>The special arguments (EN and ENO), which no parameter column of the file holds.</summary>
        internal static readonly string[] AllSpecialParams = { "EN", "ENO" };
    }
}
