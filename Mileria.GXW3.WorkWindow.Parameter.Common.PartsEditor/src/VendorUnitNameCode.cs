namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Unit name codes. R120SFCPU and R16NCCPU share the value 5, so a code alone does not tell
    /// them apart.
    /// </summary>
    internal static class VendorUnitNameCode {
        
        /// <summary>
        /// Vendor Code for R08SF-CPU.
        /// </summary>
        public const uint R08SFCPU = 0x0002;
        
        /// <summary>
        /// Vendor Code for R16SF-CPU.
        /// </summary>
        public const uint R16SFCPU = 0x0003;
        
        /// <summary>
        /// Vendor Code for R32SF-CPU.
        /// </summary>
        public const uint R32SFCPU = 0x0004;
        
        /// <summary>
        /// Vendor Code for R120SF-CPU.
        /// </summary>
        public const uint R120SFCPU = 0x0005;
        
        /// <summary>
        /// Vendor Code for R16NC-CPU.
        /// </summary>
        public const uint R16NCCPU = 0x0005;
        
        /// <summary>
        /// Vendor Code for CR800-R.
        /// </summary>
        public const ushort CR800_R = 0x4c60;
    }
}
