namespace Mileria.GXW3.Controller.RealTimeMonitor.Managed
{
    /// <summary>
    /// The native device adapter of this assembly: its members are Module1's functions that take
    /// it as their first argument (device-code tests and sizes); it holds no data of its own.
    /// </summary>
    public struct DeviceAdapter { }
}
