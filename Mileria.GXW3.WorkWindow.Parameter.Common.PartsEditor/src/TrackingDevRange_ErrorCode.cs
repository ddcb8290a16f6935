/*
 * Error position codes 1 to 6 that name the failing tracking device field. BlockSize is 5 and
 * UnitLabelEx is 6, the reverse of their order in TrackingDevColType.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class TrackingDevRange_ErrorCode {
        public const uint ErrPos_GlobalDev = 1;
        public const uint ErrPos_LocalDev = 2;
        public const uint ErrPos_GlobalLabel = 3;
        public const uint ErrPos_LocalLabel = 4;
        public const uint ErrPos_BlockSize = 5;
        public const uint ErrPos_UnitLabelEx = 6;
    }
}
