namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    /// <summary>
    /// Packet data byte limits for each resource setting. Example: 60 * 1024 = 61440 bytes.
    /// </summary>
    internal static class SimpleDevCommPacketDataByteSizeMaxInPort {
        
        /// <summary>
        /// Max data byte size of packet in port for normal.
        /// </summary>
        public const uint Max_Normal = 60 * 1024;
        
        /// <summary>
        /// Max data byte size of packet in port for extension 1.
        /// </summary>
        public const uint Max_Extend1 = 120 * 1024;
    }
}
