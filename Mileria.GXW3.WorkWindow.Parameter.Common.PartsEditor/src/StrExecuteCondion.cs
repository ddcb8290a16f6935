/*
 * Display strings ON and OFF for an execute condition.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class StrExecuteCondion {
        
        public const string ON = "ON";
        
        public const string OFF = "OFF";
    }
}
