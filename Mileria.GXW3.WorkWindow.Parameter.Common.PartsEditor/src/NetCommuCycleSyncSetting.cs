/*
 * The same three sync-level codes as NetComCycleSyncSetting, without ExecutionCycle.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    internal static class NetCommuCycleSyncSetting
    {
        public const int BasiSync = 0, MidSync = 1, LowSync=2;
    }
}
