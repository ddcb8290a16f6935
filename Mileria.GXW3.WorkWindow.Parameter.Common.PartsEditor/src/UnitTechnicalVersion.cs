namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Technical versions for each unit. All three are currently 1.
    /// </summary>
    internal static class UnitTechnicalVersion {
        
        /// <summary>
        /// Technical Version for RnSF-CPU.
        /// </summary>
        public const ushort RnSFCPU = 1;
        
        /// <summary>
        /// Technical Version for R16NC-CPU.
        /// </summary>
        public const ushort R16NCCPU = 1;
        
        /// <summary>
        /// Technical Version for CRnQ-R.
        /// </summary>
        public const ushort CR800_R = 1;
    }
}
