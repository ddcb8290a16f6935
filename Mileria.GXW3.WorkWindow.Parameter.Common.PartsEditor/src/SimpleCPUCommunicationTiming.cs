/*
 * Ushort timing codes: 0 communicates on request and 1 at a regular interval, the same values as
 * SimpleCPUCommunicateCommSettingType.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class SimpleCPUCommunicationTiming {
        
        /// <summary>
        /// CommRequest
        /// </summary>
        public const ushort CommRequest = 0;
        
        /// <summary>
        /// CommRegular
        /// </summary>
        public const ushort CommRegular = 1;
    }
}
