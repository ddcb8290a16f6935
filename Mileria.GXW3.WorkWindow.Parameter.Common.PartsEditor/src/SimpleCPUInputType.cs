namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Kinds of input a cell can take, numbered from 0.
    /// </summary>
    internal static class SimpleCPUInputType {
        
        /// <summary>
        /// Header.
        /// </summary>
        public const ushort Header = 0;
        
        /// <summary>
        /// Connect Pattern.
        /// </summary>
        public const ushort ConnectPattern = 1;
        
        /// <summary>
        /// Communication Setting.
        /// </summary>
        public const ushort CommSetting = 2;
        
        /// <summary>
        /// Number.
        /// </summary>
        public const ushort Number = 3;
        
        /// <summary>
        /// Communication Target.
        /// </summary>
        public const ushort CommTarget = 4;
        
        /// <summary>
        /// PLCNo.
        /// </summary>
        public const ushort PLCNo = 5;
        
        /// <summary>
        /// Device.
        /// </summary>
        public const ushort Device = 6;
        
        /// <summary>
        /// Bit Device.
        /// </summary>
        public const ushort BitDeviceType = 7;
        
        /// <summary>
        /// Word Device.
        /// </summary>
        public const ushort WordDeviceType = 8;
        
        /// <summary>
        /// Arrow.
        /// </summary>
        public const ushort Arrow = 9;
        
        /// <summary>
        /// Comment.
        /// </summary>
        public const ushort Comment = 10;
        
        /// <summary>
        /// BlockAddress.
        /// </summary>
        public const ushort BlockAddress = 11;
    }
}
