/*
 * Connection pattern codes for a simple CPU communication setting: 0 means read and 1 means write.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class SimpleCPUCommunicatePattern {
        
        /// <summary>
        /// Read
        /// </summary>
        public const int ReadPattern = 0;
        
        /// <summary>
        /// Write
        /// </summary>
        public const int WritePattern = 1;
    }
}
