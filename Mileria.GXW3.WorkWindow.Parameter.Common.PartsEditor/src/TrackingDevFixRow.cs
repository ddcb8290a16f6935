/*
 * Row indexes 0 and 1 for the top and bottom fixed rows.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class TrackingDevFixRow {
        public const int Top = 0;
        public const int Btm = 1;
    }
}
