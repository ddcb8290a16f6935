namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    
    
    /// <summary>
    /// UnitCode Kind constant .
    /// </summary>
    public static class UnitCodeKind {
        /// <summary>
        /// Empty.
        /// </summary>
        public const string Empty = "";
        /// <summary>
        /// CH.
        /// </summary>
        public const string CH = "CH";
        /// <summary>
        /// X
        /// </summary>
        public const string XDevice = "X";
        /// <summary>
        /// Y
        /// </summary>
        public const string YDevice = "Y";
    }
}
