namespace Mileria.GXW3.WorkWindow.Program.ST.Model
{
    /// <summary>
    /// [Function]
    ///   Represents modelerror codes.
    /// [Remarks]
    ///   This enumerator can be used with modeler.
    /// </summary>
    internal struct ModelErrorCode
    {
        /// <summary>
        /// [Summary]
        ///   Wrong parameters.
        /// </summary>
        public const int IllegalArgument = 901;

        /// <summary>
        /// [Summary]
        ///   When memory allocation fails.
        /// </summary>
        public const int FailedAllocMemory = 902;

        /// <summary>
        /// [Summary]
        ///   Storage access error.
        /// </summary>
        public const int StorageAccessError = 909;
    }
}
