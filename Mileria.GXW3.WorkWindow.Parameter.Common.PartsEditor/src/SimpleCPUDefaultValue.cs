/*
 * Default interval, timeout, retry count and error listen time, each within its
 * SimpleCPUMinMaxValue limits.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
    internal static class SimpleCPUDefaultValue {
        public const uint TimeIntervalValue = 100u;
        public const uint TimeOutValue = 1000u;
        public const uint RetryTimesValue = 3u;
        public const uint ErrorListenValue = 30u;
    }
}
