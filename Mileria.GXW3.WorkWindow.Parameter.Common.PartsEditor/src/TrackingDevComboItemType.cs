/*
 * Combo box item indexes for a tracking device setting: 0 for not set, 1 for set.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    
    
    internal static class TrackingDevComboItemType {
        
        /// <summary>
        /// NoSet.
        /// </summary>
        public const int NoSet = 0;
        
        /// <summary>
        /// Set.
        /// </summary>
        public const int Set = 1;
    }
}
