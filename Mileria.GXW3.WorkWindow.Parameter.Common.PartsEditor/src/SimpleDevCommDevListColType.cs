namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Column indexes of the device list. Every column from BeginCol to LastCol is in the editable
    /// range.
    /// </summary>
    internal static class SimpleDevCommDevListColType {
        
        /// <summary>
        /// All.
        /// </summary>
        public const int All = -1;
        
        /// <summary>
        /// None.
        /// </summary>
        public const int None = -1;
        
        /// <summary>
        /// Device col No.
        /// </summary>
        public const int Device = 0;
        
        /// <summary>
        /// Category col No.
        /// </summary>
        public const int Category = 1;
        
        /// <summary>
        /// Port col No.
        /// </summary>
        public const int Port = 2;
        
        /// <summary>
        /// SettingNo col No.
        /// </summary>
        public const int SettingNo = 3;
        
        /// <summary>
        /// ProtocolNo col No.
        /// </summary>
        public const int ProtocolNo = 4;
        
        /// <summary>
        /// ProtocolName col No.
        /// </summary>
        public const int ProtocolName = 5;
        
        /// <summary>
        /// PacketNo col No.
        /// </summary>
        public const int PacketNo = 6;
        
        /// <summary>
        /// PacketName col No.
        /// </summary>
        public const int PacketName = 7;
        
        /// <summary>
        /// ElementNo col No.
        /// </summary>
        public const int ElementNo = 8;
        
        /// <summary>
        /// ElementName col No.
        /// </summary>
        public const int ElementName = 9;
        
        /// <summary>
        /// Max col.
        /// </summary>
        public const int Max = 10;
        
        /// <summary>
        /// Edit begin col No.
        /// </summary>
        public const int BeginCol = 0;
        
        /// <summary>
        /// Edit last col No.
        /// </summary>
        public const int LastCol = 9;
    }
}
