/*
 * Display strings ON and OFF for write data values.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class StrWriteData {
        
        public const string ON = "ON";
        
        public const string OFF = "OFF";
    }
}
