/*
 * Marks an entry name as a label or a device; values start at 1, so 0 matches no member.
 */
namespace Mileria.GXW3.Controller.RealTimeMonitor.Managed.Info
{
    public enum DataKind
    {
        Label = 1,
        Device,
    }
}
