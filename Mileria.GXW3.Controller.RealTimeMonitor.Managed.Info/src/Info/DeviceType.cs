/*
 * Data types for monitored entries, numbered 0 through 9, with Empty set far apart at 65535 to
 * mean no type.
 */
namespace Mileria.GXW3.Controller.RealTimeMonitor.Managed.Info
{
    public enum DeviceType
    {
        BoolType = 0,
        WordType,
        DWordType,
        IntType,
        DIntType,
        FloatType,
        DoubleType,
        StringType,
        WStringType,
        TimeType,
        Empty = 65535,
    }
}
