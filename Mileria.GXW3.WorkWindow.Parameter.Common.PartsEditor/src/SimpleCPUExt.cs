namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    
    
    /// <summary>
    /// Layout values, default addresses and module kind strings for the settings editor.
    /// </summary>
    internal static class SimpleCPUExt {
        /// <summary>
        /// A single space rather than an empty string, so an empty combo entry still has text.
        /// </summary>
        public const string EmptyCombo = " ";
        /// <summary>
        /// Row limit of the settings grid.
        /// </summary>
        public const int iRowMax = 67;
        
        /// <summary>
        /// Communication target column width.
        /// </summary>
        public const int TransColSize = 200;
        
        /// <summary>
        /// PLCNo column width.
        /// </summary>
        public const int PLCNoColSize = 80;
        
        /// <summary>
        /// Comment column width.
        /// </summary>
        public const int CommentColSize = 200;
        
        /// <summary>
        /// Device number column width.
        /// </summary>
        public const int DevNoColSize = 150;
        
        /// <summary>
        /// The default addresses are stored with spaces around each dot and must keep that exact
        /// format wherever they are compared or shown.
        /// </summary>
        public const string DEFAULT_IP_ADDRESS_BUILTIN = "192 . 168 . 3 . 39";
        
        public const string DEFAULT_IP_ADDRESS_PORT1 = "192 . 168 . 3 . 40";
        
        public const string DEFAULT_IP_ADDRESS_PORT2 = "192 . 168 . 4 . 40";
        
        public const string DEFAULT_IP_ADDRESS_BUILTIN_SYSTEM_B = "192 . 168 . 3 . 41";
        
        public const string DEFAULT_IP_ADDRESS_PORT1_SYSTEM_B = "192 . 168 . 3 . 42";
        
        public const string DEFAULT_IP_ADDRESS_PORT2_SYSTEM_B = "192 . 168 . 4 . 42";
        
        /// <summary>
        /// All bits set, which is uint.MaxValue, marking an invalid address.
        /// </summary>
        public const uint INVALID_IOLADDRESS = 4294967295;
        
        public const uint PORT1 = 1;
        
        public const uint PORT2 = 2;
        
        /// <summary>
        /// Character string of Unit type represented by EthernetPort.
        /// </summary>
        public const string ModuleKind_BuiltEther = "EthernetPort";
        
        /// <summary>
        /// Module kind string for the RM2 built-in port.
        /// </summary>
        public const string ModuleKind_RM2BuiltEther = "RM2EthernetPort";
        
        /// <summary>
        /// Character string of Unit type represented by Ethernet.
        /// </summary>
        public const string ModuleKind_Ethernet = "RJ71EN71";
        
        /// <summary>
        /// Character string of Unit type represented by ENCPUEther.
        /// </summary>
        public const string ModuleKind_ENCPUEther = "ENCPUEther";
        
        /// <summary>
        /// Default addresses for the FXV built-in port and Ethernet.
        /// </summary>
        public const string DEFAULT_IP_ADDRESS_BUILTIN_FXV = "192 . 168 . 3 . 250";
        
        public const string DEFAULT_IP_ADDRESS_ETHERNET_FXV = "192 . 168 . 3 . 251";
        
        /// <summary>
        /// Separator used when copying communication targets.
        /// </summary>
        public const char CommTargetCopyInterval = ';';
        
        /// <summary>
        /// Header rows above the first data row.
        /// </summary>
        public const int TitleRows = 3;
    }
}
