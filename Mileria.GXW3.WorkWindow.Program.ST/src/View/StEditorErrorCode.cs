using System;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    /// <summary>
    /// [Summary]
    ///   Offline monitor error codes.
    /// </summary>
    public struct StEditorErrorCode
    {
        /// <summary>
        /// [Summary]
        ///   Illigal data error.
        /// </summary>
        public const int IlligalDataError = 0;

        /// <summary>
        /// [Summary]
        ///   Memory over.
        /// </summary>
        public const int MemoryOver = 1;

        /// <summary>
        /// [Summary]
        ///   Program error.
        /// </summary>
        public const int ProgramError = 2;

        /// <summary>
        /// [Summary]
        ///   Offline monitor initialize Failed. 
        /// </summary>
        public const int InitializeFailed = 3;
    }
}
