namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Types of simple CPU connection.
    /// </summary>
    internal static class SimpleCPUType {
        
        /// <summary>
        /// SimpleCPU style type CPU_Ethrenet.
        /// </summary>
        public const ushort SimCPU_EthernetPort = 0;
        
        /// <summary>
        /// SimpleCPU style type Ethernet unit.
        /// </summary>
        public const ushort SimCPU_EthernetUnit = 1;
        
        /// <summary>
        /// SimpleCPU style type CPU_RM2Ethrenet.
        /// </summary>
        public const ushort SimCPU_RM2EthernetPort = 2;
    }
}
