namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Vendor codes. MELVIRIX is 0, and CR800_R (3) comes before R16NCCPU (4).
    /// </summary>
    internal static class VendorCode {
        
        /// <summary>
        /// Vendor Code for MELVIRIX.
        /// </summary>
        public const ushort MELVIRIX = 0;
        
        /// <summary>
        /// Vendor Code for R16NC-CPU.
        /// </summary>
        public const ushort R16NCCPU = 4;
        
        /// <summary>
        /// Vendor Code for CRnQ-R.
        /// </summary>
        public const ushort CR800_R = 3;
    }
}
