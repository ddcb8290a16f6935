namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Values for the switching request column.
    /// </summary>
    internal static class SwitchingRequest {
        
        /// <summary>
        /// ON for Switching request No.1 OFF for Switching request No.2, 3 ,4.
        /// </summary>
        public const uint Issue = 0x01;
        
        /// <summary>
        /// OFF for Switching request No.2, 3 ,4.
        /// </summary>
        public const uint No_Issue = 0x00;
    }
}
