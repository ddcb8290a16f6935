/*
 * Integer codes for the sync levels and for time units. ExecutionCycle is 4, which leaves 3
 * unused, and the unit codes skip 2 to 4.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
	internal static class NetComCycleSyncSetting {
		public const int BasiSync = 0, MidSync = 1, LowSync = 2, ExecutionCycle = 4;
	}

	internal static class NetComCycleSyncUnit_Setting {
		public const int NONE = 0, NS = 1, MS = 5;
	}
}
