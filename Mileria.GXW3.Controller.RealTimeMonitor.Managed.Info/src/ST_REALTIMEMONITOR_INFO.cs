/*
 * Holds one monitored entry: a name, whether that name is a label or a device, and its data type.
 * Clear leaves DataKind at 0, which the writer treats as a label.
 */
using Mileria.GXW3.Controller.RealTimeMonitor.Managed.Info;

namespace Mileria.GXW3.Controller.RealTimeMonitor.Managed
{
    public struct ST_REALTIMEMONITOR_INFO
    {
        public string DataName;
        public DataKind DataKind;
        public DeviceType DataType;

        public void Clear()
        {
            DataName = string.Empty;
            DataKind = (DataKind)0;
            DataType = DeviceType.Empty;
        }
    }
}
