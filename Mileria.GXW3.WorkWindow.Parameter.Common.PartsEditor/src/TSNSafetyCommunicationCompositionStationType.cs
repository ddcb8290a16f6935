/*
 * Station type codes for TSN safety communication composition: Local is 3 and Remote is 4,
 * declared in reverse order.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class TSNSafetyCommunicationCompositionStationType {
        
        /// <summary>
        /// Remote.
        /// </summary>
        public const int Remote = 4;
        
        /// <summary>
        /// Local.
        /// </summary>
        public const int Local = 3;
    }
}
