namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Unit type codes. None is 0.
    /// </summary>
    internal static class UnitType {
        
        /// <summary>
        /// None
        /// </summary>
        public const uint None = 0;
        
        /// <summary>
        /// EthernetPort(Built-In Ethernet)
        /// </summary>
        public const uint EthernetPort = 1;
        
        /// <summary>
        /// Ethernet
        /// </summary>
        public const uint Ethernet = 2;
        
        /// <summary>
        /// SerialCom
        /// </summary>
        public const uint SerialCom = 3;
        
        /// <summary>
        /// EthernetAndSerial
        /// </summary>
        public const uint EthernetAndSerial = 4;
    }
}
