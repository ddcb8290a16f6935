namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Packet count limits. Extend1 doubles the normal limit, from 768 to 1536.
    /// </summary>
    internal static class SimpleDevCommPacketMaxInPort {
        
        /// <summary>
        /// Max packet no in port for normal.
        /// </summary>
        public const ushort Max_Normal = 768;
        
        /// <summary>
        /// Max packet no in port for extension 1.
        /// </summary>
        public const ushort Max_Extend1 = 1536;
    }
}
